/*
 * Stand-in for the Android framework's managed bindings that the card view binding names: each wraps
 * the in-process Java class of the same name (JavaClasses.cs).
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Views {
	[Register ("android/view/View", DoNotGenerateAcw=true)]
	public class View : Java.Lang.Object {
		/// <summary>
		/// Only the handle constructor exists here, while Android's View is also built from a
		/// Context.
		/// </summary>
		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Android.Graphics {
	[Register ("android/graphics/Canvas", DoNotGenerateAcw=true)]
	public class Canvas : Java.Lang.Object {
		/// <summary>
		/// Android's Canvas() draws into no bitmap. Here the Java canvas made for it records each
		/// drawRoundRect call as text.
		/// </summary>
		public Canvas () {}
		protected Canvas (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>What was drawn on this canvas, one line a call.</summary>
		public IList<string> Drawn => (IList<string>) JNIEnv.Get (Handle) ["drawn"];
	}

	[Register ("android/graphics/RectF", DoNotGenerateAcw=true)]
	public class RectF : Java.Lang.Object {
		static IntPtr java_class_handle;

		public RectF (float left, float top, float right, float bottom)
			: base (JNIEnv.NewObject (JNIEnv.FindClass ("android/graphics/RectF", ref java_class_handle), JNIEnv.GetMethodID (java_class_handle, "<init>", "(FFFF)V"),
					new JValue (left), new JValue (top), new JValue (right), new JValue (bottom)), JniHandleOwnership.TransferLocalRef)
		{
		}

		protected RectF (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("android/graphics/Paint", DoNotGenerateAcw=true)]
	public class Paint : Java.Lang.Object {
		public Paint () {}
		protected Paint (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("android/graphics/ColorFilter", DoNotGenerateAcw=true)]
	public class ColorFilter : Java.Lang.Object {
		public ColorFilter () {}
	}
}

namespace Android.Graphics.Drawables {
	[Register ("android/graphics/drawable/Drawable", DoNotGenerateAcw=true)]
	public abstract class Drawable : Java.Lang.Object {
		protected Drawable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public abstract int Opacity { get; }
		public abstract void Draw (Canvas canvas);
		public abstract void SetAlpha (int alpha);
		public abstract void SetColorFilter (ColorFilter colorFilter);
	}
}
