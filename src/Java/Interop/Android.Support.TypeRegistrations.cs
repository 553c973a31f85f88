/*
 * Tells the runtime how to map Java class names under android/support/v7/cardview to managed
 * types, building the mapping table only on the first lookup.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		static string[] package_android_support_v7_cardview_mappings;
		static Type lookup_android_support_v7_cardview_package (string klass)
		{
			// Entries take the form "java/Name:Managed.Type".
			if (package_android_support_v7_cardview_mappings == null)
				package_android_support_v7_cardview_mappings = new string[] {
					"android/support/v7/cardview/BuildConfig:Android.Support.V7.CardView.BuildConfig",
				};
			return Lookup (package_android_support_v7_cardview_mappings, klass);
		}
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[]{
					"android/support/v7/cardview",
			},
					new Converter<string, Type>[] {
					lookup_android_support_v7_cardview_package,
				});
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			// Type.GetType is called only when a mapping exists; a class missing from the table
			// yields null.
			if (type == null)
				return null;
			return Type.GetType (type);
		}
	}
}
