/*
 * Stand-in for the Android runtime's JNIEnv: a table of local and global references to the objects
 * and classes of the in-process Java side (JavaVM.cs), with the JNI calls that the binding, its
 * example and its tests make. Method and field IDs name a member by name and JNI signature.
 */
using System;
using System.Collections.Generic;

namespace Android.Runtime {
	public static unsafe class JNIEnv {
		static readonly Dictionary<IntPtr, JavaObject> references = new ();
		static readonly List<string> members = new ();
		static long last;

		/// <summary>The first use of JNIEnv starts the runtime, which registers the type map's packages.</summary>
		static JNIEnv () { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor (typeof (TypeManager).TypeHandle); }

		/// <summary>How many local and global references are live.</summary>
		public static int ReferenceCount => references.Count;

		internal static IntPtr NewRef (JavaObject value)
		{
			if (value == null)
				return IntPtr.Zero;
			var handle = new IntPtr (++last);
			references [handle] = value;
			return handle;
		}

		internal static JavaObject Get (IntPtr handle) => handle == IntPtr.Zero ? null : references [handle];

		static IntPtr MemberID (string key)
		{
			int index = members.IndexOf (key);
			if (index < 0) {
				members.Add (key);
				index = members.Count - 1;
			}
			return new IntPtr (index + 1);
		}

		static object Call (JavaObject self, IntPtr jclass, IntPtr jmethod, JValue* parms)
		{
			var key = members [(int) jmethod - 1];
			var args = new List<object> ();
			for (int i = key.IndexOf ('(') + 1; key [i] != ')'; i++) {
				var value = parms [args.Count];
				switch (key [i]) {
				case 'Z': args.Add (value.z); break;
				case 'I': args.Add (value.i); break;
				case 'F': args.Add (value.f); break;
				default: i = key.IndexOf (';', i); args.Add (Get (value.l)); break;
				}
			}
			return self.Invoke ((JavaClass) Get (jclass), key, args.ToArray ());
		}

		public static IntPtr FindClass (string classname) => NewRef (JavaClass.ForName (classname));

		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = FindClass (classname);
			return cachedJniClassHandle;
		}

		public static IntPtr GetObjectClass (IntPtr jobject) => NewRef (Get (jobject).Class);

		public static IntPtr NewGlobalRef (IntPtr jobject) => NewRef (Get (jobject));

		/// <summary>
		/// Local and global references share one table in this stub, so either delete removes
		/// either kind. In JNI the two kinds are separate.
		/// </summary>
		public static void DeleteLocalRef (IntPtr jobject) => DeleteGlobalRef (jobject);

		/// <summary>Deleting a reference that is not live fails, as it would crash a Java VM.</summary>
		public static void DeleteGlobalRef (IntPtr jobject)
		{
			if (jobject != IntPtr.Zero && !references.Remove (jobject))
				throw new ArgumentException ($"0x{jobject:x} is not a live reference.", nameof (jobject));
		}

		public static bool IsInstanceOf (IntPtr jobject, IntPtr jclass) => Get (jobject).Class.Is ((JavaClass) Get (jclass));

		public static string GetClassNameFromInstance (IntPtr jobject) => Get (jobject).Class.Name.Replace ('/', '.');

		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : NewGlobalRef (value.Handle);

		/// <summary>
		/// The class is ignored and nothing is looked up, so a missing method fails only when
		/// called, with MissingMethodException. The Android runtime's GetMethodID fails at once.
		/// </summary>
		public static IntPtr GetMethodID (IntPtr jclass, string name, string signature) => MemberID (name + signature);

		/// <summary>
		/// Takes no field signature, unlike the Android runtime's GetFieldID, and keys the field by
		/// its name alone.
		/// </summary>
		public static IntPtr GetFieldID (IntPtr jclass, string name) => MemberID (name);

		public static IntPtr NewObject (IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			var value = new JavaObject ((JavaClass) Get (jclass));
			fixed (JValue* p = parms)
				Call (value, jclass, jmethod, p);
			return NewRef (value);
		}

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms = null) => NewRef ((JavaObject) Call (Get (jobject), IntPtr.Zero, jmethod, parms));

		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms = null) => (bool) Call (Get (jobject), IntPtr.Zero, jmethod, parms);

		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms = null) => (int) Call (Get (jobject), IntPtr.Zero, jmethod, parms);

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms = null) => Call (Get (jobject), IntPtr.Zero, jmethod, parms);

		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms = null) => (int) Call (Get (jobject), jclass, jmethod, parms);

		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms = null) => Call (Get (jobject), jclass, jmethod, parms);

		public static int GetIntField (IntPtr jobject, IntPtr jfield) => (int) Get (jobject) [members [(int) jfield - 1]];

		public static IntPtr GetObjectField (IntPtr jobject, IntPtr jfield) => NewRef ((JavaObject) Get (jobject) [members [(int) jfield - 1]]);

		public static void SetStaticObjectField (IntPtr jclass, IntPtr jfield, IntPtr value) => Get (jclass) [members [(int) jfield - 1]] = Get (value);
	}
}
