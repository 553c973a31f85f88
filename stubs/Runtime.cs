/*
 * Stand-in for the Android runtime's binding attributes, JNI argument union and type map: only what
 * the card view binding, its example and its tests use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Android.Runtime {
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}
		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public interface IJavaObject : IDisposable {
		IntPtr Handle { get; }
	}

	public enum JniHandleOwnership {
		DoNotTransfer,
		TransferLocalRef,
	}

	/// <summary>The JNI argument union; the callee reads each slot by the method's signature.</summary>
	[StructLayout (LayoutKind.Explicit)]
	public struct JValue {
		[FieldOffset (0)] internal bool z;
		[FieldOffset (0)] internal int i;
		[FieldOffset (0)] internal float f;
		[FieldOffset (0)] internal IntPtr l;

		public JValue (bool value) : this () { z = value; }
		public JValue (int value) : this () { i = value; }
		public JValue (float value) : this () { f = value; }
		public JValue (IntPtr value) : this () { l = value; }
		public JValue (IJavaObject value) : this () { l = value == null ? IntPtr.Zero : value.Handle; }
	}

	public static class JNINativeWrapper {
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	/// <summary>
	/// Maps Java class names to managed types: a registered package's lookup answers for its
	/// classes, else the loaded type whose Register names the class. The runtime starts with this
	/// map, calling each assembly's Java.Interop.__TypeRegistrations.RegisterPackages.
	/// </summary>
	public static class TypeManager {
		static readonly Dictionary<string, Converter<string, Type>> packages = new ();
		static readonly Dictionary<string, Type> registered = new ();

		static TypeManager ()
		{
			AppDomain.CurrentDomain.AssemblyLoad += (sender, e) => Start (e.LoadedAssembly);
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ())
				Start (assembly);
		}

		static void Start (Assembly assembly)
		{
			assembly.GetType ("Java.Interop.__TypeRegistrations")?.GetMethod ("RegisterPackages")?.Invoke (null, null);
		}

		public static void RegisterPackages (string[] packageNames, Converter<string, Type>[] lookups)
		{
			for (int i = 0; i < packageNames.Length; i++)
				packages [packageNames [i]] = lookups [i];
		}

		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			var prefix = javaType + ":";
			return mappings.FirstOrDefault (m => m.StartsWith (prefix, StringComparison.Ordinal))?.Substring (prefix.Length);
		}

		public static Type FindManagedType (string javaClass)
		{
			int slash = javaClass.LastIndexOf ('/');
			if (slash > 0 && packages.TryGetValue (javaClass.Substring (0, slash), out var lookup))
				return lookup (javaClass);
			if (!registered.TryGetValue (javaClass, out var type)) {
				var self = typeof (TypeManager).Assembly;
				registered [javaClass] = type = AppDomain.CurrentDomain.GetAssemblies ()
					.Where (a => a == self || a.GetReferencedAssemblies ().Any (r => r.Name == self.GetName ().Name))
					.SelectMany (a => a.GetTypes ())
					.FirstOrDefault (t => !t.IsInterface && t.GetCustomAttribute<RegisterAttribute> (false)?.Name == javaClass);
			}
			return type;
		}
	}
}
