/*
 * Stand-in for the Android runtime's Java.Lang.Object: the managed peer of a Java object, holding a
 * global reference to it. Each Java object has at most one peer.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Runtime;

namespace Java.Lang {
	[Register ("java/lang/Object", DoNotGenerateAcw=true)]
	public class Object : IJavaObject {
		static readonly Dictionary<JavaObject, Object> peers = new ();

		/// <summary>Makes a Java object of this type's Java class (see JavaClass.ForType) for the new peer.</summary>
		public Object () : this (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero) {
				handle = JNIEnv.NewRef (JavaClass.ForType (GetType ()).New ("()V"));
				transfer = JniHandleOwnership.TransferLocalRef;
			}
			Handle = JNIEnv.NewGlobalRef (handle);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JNIEnv.DeleteLocalRef (handle);
			peers [JNIEnv.Get (Handle)] = this;
		}

		public IntPtr Handle { get; private set; }

		protected virtual IntPtr ThresholdClass => IntPtr.Zero;

		protected virtual Type ThresholdType => typeof (Object);

		public void Dispose () => Dispose (true);

		protected virtual void Dispose (bool disposing)
		{
			if (Handle == IntPtr.Zero)
				return;
			peers.Remove (JNIEnv.Get (Handle));
			JNIEnv.DeleteGlobalRef (Handle);
			Handle = IntPtr.Zero;
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class
		{
			return GetObject<T> (handle, transfer);
		}

		/// <summary>
		/// The existing peer, else a new one: for an interface, of the invoker that its Register names;
		/// else of the managed type that the type map gives for the Java class or its nearest superclass.
		/// </summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class
		{
			var value = JNIEnv.Get (handle);
			if (value == null)
				return null;
			if (peers.TryGetValue (value, out var peer) && peer is T existing) {
				if (transfer == JniHandleOwnership.TransferLocalRef)
					JNIEnv.DeleteLocalRef (handle);
				return existing;
			}
			var type = typeof (T);
			if (type.IsInterface)
				type = type.Assembly.GetType (type.GetCustomAttribute<RegisterAttribute> ().Connector.Replace ('/', '+'), true);
			else {
				var c = value.Class;
				while ((type = TypeManager.FindManagedType (c.Name)) == null)
					c = c.Super;
			}
			var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			try {
				return (T) Activator.CreateInstance (type, flags, null, new object[] { handle, transfer }, null);
			} catch (TargetInvocationException e) {
				throw e.InnerException;
			}
		}
	}
}
