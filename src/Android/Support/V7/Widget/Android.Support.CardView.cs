/*
 * Exposes a Java card-delegate interface and a Java rounded-rectangle shadow drawable to managed
 * code through JNI, with calls going both ways. Managed getters on the wrapper classes look up a
 * Java method ID once, cache it in a field, and call into the Java object. The static Get…Handler
 * methods each build one delegate that native code invokes. Each n_ callback then resolves the
 * managed object from the native handle and forwards to the matching managed member. The Register
 * attributes tie each Java name and JNI signature to those handler methods.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Android.Support.V7.Widget {
	/// <summary>
	/// The third Register argument names the invoker class used to wrap a Java instance of this
	/// interface as a managed object.
	/// </summary>
	[global::Android.Runtime.Register ("android/support/v7/widget/CardViewDelegate", "", "Android.Support.V7.Widget.ICardViewDelegateInvoker")]
	public interface ICardViewDelegate : IDisposable, IJavaObject {
		Android.Graphics.Drawables.Drawable CardBackground {
			// Each accessor's Register gives the Java method name, its JNI signature (no
			// arguments, returns a Drawable) and the connector "method:type, assembly" that the
			// runtime calls to obtain the native callback delegate.
			[global::Android.Runtime.Register ("getCardBackground", "()Landroid/graphics/drawable/Drawable;", "GetGetCardBackgroundHandler:Android.Support.V7.Widget.ICardViewDelegateInvoker, Xamarin.Android.Support.v7.CardView")]
			get;
			[global::Android.Runtime.Register ("setCardBackground", "(Landroid/graphics/drawable/Drawable;)V", "GetSetCardBackground_Landroid_graphics_drawable_Drawable_Handler:Android.Support.V7.Widget.ICardViewDelegateInvoker, Xamarin.Android.Support.v7.CardView")]
			set; 
		}

		Android.Views.View CardView {
			[global::Android.Runtime.Register ("getCardView", "()Landroid/view/View;", "GetGetCardViewHandler:Android.Support.V7.Widget.ICardViewDelegateInvoker, Xamarin.Android.Support.v7.CardView")]
			get; 
		}

		bool PreventCornerOverlap {
			[global::Android.Runtime.Register ("getPreventCornerOverlap", "()Z", "GetGetPreventCornerOverlapHandler:Android.Support.V7.Widget.ICardViewDelegateInvoker, Xamarin.Android.Support.v7.CardView")]
			get; 
		}

		bool UseCompatPadding {
			[global::Android.Runtime.Register ("getUseCompatPadding", "()Z", "GetGetUseCompatPaddingHandler:Android.Support.V7.Widget.ICardViewDelegateInvoker, Xamarin.Android.Support.v7.CardView")]
			get; 
		}

		/// <summary>
		/// Signature (II)V means two ints and no return value; n_SetMinWidthHeightInternal_II
		/// passes both values to this method unchanged and in order.
		/// </summary>
		[global::Android.Runtime.Register ("setMinWidthHeightInternal", "(II)V", "GetSetMinWidthHeightInternal_IIHandler:Android.Support.V7.Widget.ICardViewDelegateInvoker, Xamarin.Android.Support.v7.CardView")]
		void SetMinWidthHeightInternal (int p0, int p1);

		/// <summary>
		/// Signature (IIII)V means four ints; n_SetShadowPadding_IIII forwards them unchanged in
		/// the same order.
		/// </summary>
		[global::Android.Runtime.Register ("setShadowPadding", "(IIII)V", "GetSetShadowPadding_IIIIHandler:Android.Support.V7.Widget.ICardViewDelegateInvoker, Xamarin.Android.Support.v7.CardView")]
		void SetShadowPadding (int p0, int p1, int p2, int p3);

	}

	[global::Android.Runtime.Register ("android/support/v7/widget/CardViewDelegate", DoNotGenerateAcw=true)]
	internal partial class ICardViewDelegateInvoker : Java.Lang.Object, ICardViewDelegate {
		/// <summary>
		/// Resolved once when the type is initialised and used only by Validate, to check that an
		/// incoming handle implements the interface.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("android/support/v7/widget/CardViewDelegate");
		/// <summary>
		/// A global reference to the wrapped object's concrete class, not the interface; method IDs
		/// are looked up against it, and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Validate runs before the base constructor receives the handle, so a handle of the wrong
		/// type throws InvalidCastException before any wrapper exists.
		/// </summary>
		public ICardViewDelegateInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only within the current
			// native frame. It is promoted to a global reference kept for the wrapper's lifetime,
			// and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ICardViewDelegateInvoker); }
		}

		/// <summary>
		/// The new modifier hides Java.Lang.Object.GetObject and returns the managed object for the
		/// handle, typed as the interface.
		/// </summary>
		public static new ICardViewDelegate GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICardViewDelegate> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance (handle), "android.support.v7.widget.CardViewDelegate"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Because of the zero check and the reset that follows, a repeated Dispose skips
			// deleting the class reference a second time.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The delegate is created lazily and stored in a static field, so it stays reachable for
		/// as long as native code may call it.
		/// </summary>
		static Delegate cb_getCardBackground;
		static Delegate GetGetCardBackgroundHandler ()
		{
			if (cb_getCardBackground == null)
				cb_getCardBackground = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCardBackground);
			return cb_getCardBackground;
		}

		/// <summary>
		/// Native callback for getCardBackground: native__this is still owned by the caller, hence
		/// DoNotTransfer. The managed result is returned to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetCardBackground (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Support.V7.Widget.ICardViewDelegate __this = global::Java.Lang.Object.GetObject<global::Android.Support.V7.Widget.ICardViewDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CardBackground);
		}

		static Delegate cb_setCardBackground_Landroid_graphics_drawable_Drawable_;
		static Delegate GetSetCardBackground_Landroid_graphics_drawable_Drawable_Handler ()
		{
			if (cb_setCardBackground_Landroid_graphics_drawable_Drawable_ == null)
				cb_setCardBackground_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCardBackground_Landroid_graphics_drawable_Drawable_);
			return cb_setCardBackground_Landroid_graphics_drawable_Drawable_;
		}

		static void n_SetCardBackground_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both the target and the drawable handle are borrowed from the Java caller, so both
			// are wrapped with DoNotTransfer and neither is freed here.
			global::Android.Support.V7.Widget.ICardViewDelegate __this = global::Java.Lang.Object.GetObject<global::Android.Support.V7.Widget.ICardViewDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Drawables.Drawable p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CardBackground = p0;
		}

		/// <summary>
		/// Method IDs are cached per instance, so each invoker looks them up once, on first use,
		/// against its own class_ref.
		/// </summary>
		IntPtr id_getCardBackground;
		IntPtr id_setCardBackground_Landroid_graphics_drawable_Drawable_;
		public unsafe global::Android.Graphics.Drawables.Drawable CardBackground {
			get {
				if (id_getCardBackground == IntPtr.Zero)
					id_getCardBackground = JNIEnv.GetMethodID (class_ref, "getCardBackground", "()Landroid/graphics/drawable/Drawable;");
				// CallObjectMethod returns a fresh local reference; TransferLocalRef hands it to
				// the new wrapper, which takes ownership of it.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (JNIEnv.CallObjectMethod  (Handle, id_getCardBackground), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setCardBackground_Landroid_graphics_drawable_Drawable_ == IntPtr.Zero)
					id_setCardBackground_Landroid_graphics_drawable_Drawable_ = JNIEnv.GetMethodID (class_ref, "setCardBackground", "(Landroid/graphics/drawable/Drawable;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod  (Handle, id_setCardBackground_Landroid_graphics_drawable_Drawable_, __args);
			}
		}

		static Delegate cb_getCardView;
		static Delegate GetGetCardViewHandler ()
		{
			if (cb_getCardView == null)
				cb_getCardView = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCardView);
			return cb_getCardView;
		}

		static IntPtr n_GetCardView (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Support.V7.Widget.ICardViewDelegate __this = global::Java.Lang.Object.GetObject<global::Android.Support.V7.Widget.ICardViewDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CardView);
		}

		IntPtr id_getCardView;
		public unsafe global::Android.Views.View CardView {
			get {
				if (id_getCardView == IntPtr.Zero)
					id_getCardView = JNIEnv.GetMethodID (class_ref, "getCardView", "()Landroid/view/View;");
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod  (Handle, id_getCardView), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getPreventCornerOverlap;
		static Delegate GetGetPreventCornerOverlapHandler ()
		{
			if (cb_getPreventCornerOverlap == null)
				cb_getPreventCornerOverlap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetPreventCornerOverlap);
			return cb_getPreventCornerOverlap;
		}

		/// <summary>
		/// The JNI boolean result of the managed getter goes straight back to the Java caller
		/// without conversion.
		/// </summary>
		static bool n_GetPreventCornerOverlap (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Support.V7.Widget.ICardViewDelegate __this = global::Java.Lang.Object.GetObject<global::Android.Support.V7.Widget.ICardViewDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PreventCornerOverlap;
		}

		IntPtr id_getPreventCornerOverlap;
		public unsafe bool PreventCornerOverlap {
			get {
				if (id_getPreventCornerOverlap == IntPtr.Zero)
					id_getPreventCornerOverlap = JNIEnv.GetMethodID (class_ref, "getPreventCornerOverlap", "()Z");
				// CallBooleanMethod is a virtual call, so the Java object's own implementation of
				// getPreventCornerOverlap runs.
				return JNIEnv.CallBooleanMethod  (Handle, id_getPreventCornerOverlap);
			}
		}

		static Delegate cb_getUseCompatPadding;
		static Delegate GetGetUseCompatPaddingHandler ()
		{
			if (cb_getUseCompatPadding == null)
				cb_getUseCompatPadding = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetUseCompatPadding);
			return cb_getUseCompatPadding;
		}

		static bool n_GetUseCompatPadding (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Support.V7.Widget.ICardViewDelegate __this = global::Java.Lang.Object.GetObject<global::Android.Support.V7.Widget.ICardViewDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.UseCompatPadding;
		}

		IntPtr id_getUseCompatPadding;
		public unsafe bool UseCompatPadding {
			get {
				if (id_getUseCompatPadding == IntPtr.Zero)
					id_getUseCompatPadding = JNIEnv.GetMethodID (class_ref, "getUseCompatPadding", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_getUseCompatPadding);
			}
		}

		static Delegate cb_setMinWidthHeightInternal_II;
		static Delegate GetSetMinWidthHeightInternal_IIHandler ()
		{
			if (cb_setMinWidthHeightInternal_II == null)
				cb_setMinWidthHeightInternal_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetMinWidthHeightInternal_II);
			return cb_setMinWidthHeightInternal_II;
		}

		static void n_SetMinWidthHeightInternal_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Android.Support.V7.Widget.ICardViewDelegate __this = global::Java.Lang.Object.GetObject<global::Android.Support.V7.Widget.ICardViewDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMinWidthHeightInternal (p0, p1);
		}

		IntPtr id_setMinWidthHeightInternal_II;
		public unsafe void SetMinWidthHeightInternal (int p0, int p1)
		{
			if (id_setMinWidthHeightInternal_II == IntPtr.Zero)
				id_setMinWidthHeightInternal_II = JNIEnv.GetMethodID (class_ref, "setMinWidthHeightInternal", "(II)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_setMinWidthHeightInternal_II, __args);
		}

		static Delegate cb_setShadowPadding_IIII;
		static Delegate GetSetShadowPadding_IIIIHandler ()
		{
			if (cb_setShadowPadding_IIII == null)
				cb_setShadowPadding_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int>) n_SetShadowPadding_IIII);
			return cb_setShadowPadding_IIII;
		}

		/// <summary>
		/// The callback resolves the managed implementer from the borrowed handle and passes all
		/// four ints through unchanged.
		/// </summary>
		static void n_SetShadowPadding_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
		{
			global::Android.Support.V7.Widget.ICardViewDelegate __this = global::Java.Lang.Object.GetObject<global::Android.Support.V7.Widget.ICardViewDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetShadowPadding (p0, p1, p2, p3);
		}

		IntPtr id_setShadowPadding_IIII;
		public unsafe void SetShadowPadding (int p0, int p1, int p2, int p3)
		{
			if (id_setShadowPadding_IIII == IntPtr.Zero)
				id_setShadowPadding_IIII = JNIEnv.GetMethodID (class_ref, "setShadowPadding", "(IIII)V");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			JNIEnv.CallVoidMethod  (Handle, id_setShadowPadding_IIII, __args);
		}
	}
}
namespace Android.Support.V7.Widget {
	[global::Android.Runtime.Register ("android/support/v7/widget/RoundRectDrawableWithShadow", DoNotGenerateAcw=true)]
	public partial class RoundRectDrawableWithShadow : global::Android.Graphics.Drawables.Drawable {
		/// <summary>
		/// Class handle cache: FindClass with ref fills it on the first read of class_ref and
		/// returns the stored value afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// The new modifier hides the base Drawable's class_ref, so lookups in this type resolve
		/// against this class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("android/support/v7/widget/RoundRectDrawableWithShadow", ref java_class_handle);
			}
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java instance; transfer says
		/// whether the wrapper takes over the reference.
		/// </summary>
		protected RoundRectDrawableWithShadow (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RoundRectDrawableWithShadow); }
		}

		static Delegate cb_getOpacity;
		static Delegate GetGetOpacityHandler ()
		{
			if (cb_getOpacity == null)
				cb_getOpacity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetOpacity);
			return cb_getOpacity;
		}

		static int n_GetOpacity (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Support.V7.Widget.RoundRectDrawableWithShadow __this = global::Java.Lang.Object.GetObject<global::Android.Support.V7.Widget.RoundRectDrawableWithShadow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Opacity;
		}

		/// <summary>
		/// Static here, unlike the invoker's per-instance IDs, because the virtual call always
		/// targets this one Java class.
		/// </summary>
		static IntPtr id_getOpacity;
		public override unsafe int Opacity {
			[Register ("getOpacity", "()I", "GetGetOpacityHandler")]
			get {
				if (id_getOpacity == IntPtr.Zero)
					id_getOpacity = JNIEnv.GetMethodID (class_ref, "getOpacity", "()I");
				try {

					// When the runtime type is exactly this binding, the call is virtual and Java
					// chooses the implementation. A managed subclass that overrides Opacity and
					// calls base.Opacity arrives here with GetType() != ThresholdType. A virtual
					// call would then reach the subclass's Java peer and return into the managed
					// override again, so the base Java getOpacity is called non-virtually. That
					// method ID is looked up on every call rather than cached.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getOpacity);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOpacity", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_draw_Landroid_graphics_Canvas_;
		static Delegate GetDraw_Landroid_graphics_Canvas_Handler ()
		{
			if (cb_draw_Landroid_graphics_Canvas_ == null)
				cb_draw_Landroid_graphics_Canvas_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Draw_Landroid_graphics_Canvas_);
			return cb_draw_Landroid_graphics_Canvas_;
		}

		/// <summary>
		/// The drawable and the canvas are both borrowed from the Java caller and wrapped with
		/// DoNotTransfer. Draw is then invoked on the managed object, so a managed override
		/// receives the Java draw call.
		/// </summary>
		static void n_Draw_Landroid_graphics_Canvas_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Android.Support.V7.Widget.RoundRectDrawableWithShadow __this = global::Java.Lang.Object.GetObject<global::Android.Support.V7.Widget.RoundRectDrawableWithShadow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Canvas p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Draw (p0);
		}

		static IntPtr id_draw_Landroid_graphics_Canvas_;
		[Register ("draw", "(Landroid/graphics/Canvas;)V", "GetDraw_Landroid_graphics_Canvas_Handler")]
		public override unsafe void Draw (global::Android.Graphics.Canvas p0)
		{
			if (id_draw_Landroid_graphics_Canvas_ == IntPtr.Zero)
				id_draw_Landroid_graphics_Canvas_ = JNIEnv.GetMethodID (class_ref, "draw", "(Landroid/graphics/Canvas;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_draw_Landroid_graphics_Canvas_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "draw", "(Landroid/graphics/Canvas;)V"), __args);
			} finally {
			}
		}

		static Delegate cb_setAddPaddingForCorners_Z;
		static Delegate GetSetAddPaddingForCorners_ZHandler ()
		{
			if (cb_setAddPaddingForCorners_Z == null)
				cb_setAddPaddingForCorners_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAddPaddingForCorners_Z);
			return cb_setAddPaddingForCorners_Z;
		}

		/// <summary>
		/// The JNI boolean arrives as a bool and is passed to SetAddPaddingForCorners unchanged.
		/// </summary>
		static void n_SetAddPaddingForCorners_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Android.Support.V7.Widget.RoundRectDrawableWithShadow __this = global::Java.Lang.Object.GetObject<global::Android.Support.V7.Widget.RoundRectDrawableWithShadow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAddPaddingForCorners (p0);
		}

		static IntPtr id_setAddPaddingForCorners_Z;
		[Register ("setAddPaddingForCorners", "(Z)V", "GetSetAddPaddingForCorners_ZHandler")]
		public virtual unsafe void SetAddPaddingForCorners (bool p0)
		{
			if (id_setAddPaddingForCorners_Z == IntPtr.Zero)
				id_setAddPaddingForCorners_Z = JNIEnv.GetMethodID (class_ref, "setAddPaddingForCorners", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAddPaddingForCorners_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAddPaddingForCorners", "(Z)V"), __args);
			} finally {
			}
		}

		static Delegate cb_setAlpha_I;
		static Delegate GetSetAlpha_IHandler ()
		{
			if (cb_setAlpha_I == null)
				cb_setAlpha_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAlpha_I);
			return cb_setAlpha_I;
		}

		/// <summary>
		/// The int is forwarded unchanged; the callbacks for setColor and setColorFilter follow the
		/// same resolve-then-forward pattern.
		/// </summary>
		static void n_SetAlpha_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Android.Support.V7.Widget.RoundRectDrawableWithShadow __this = global::Java.Lang.Object.GetObject<global::Android.Support.V7.Widget.RoundRectDrawableWithShadow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAlpha (p0);
		}

		static IntPtr id_setAlpha_I;
		[Register ("setAlpha", "(I)V", "GetSetAlpha_IHandler")]
		public override unsafe void SetAlpha (int p0)
		{
			if (id_setAlpha_I == IntPtr.Zero)
				id_setAlpha_I = JNIEnv.GetMethodID (class_ref, "setAlpha", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAlpha_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAlpha", "(I)V"), __args);
			} finally {
			}
		}

		static Delegate cb_setColor_I;
		static Delegate GetSetColor_IHandler ()
		{
			if (cb_setColor_I == null)
				cb_setColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetColor_I);
			return cb_setColor_I;
		}

		static void n_SetColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Android.Support.V7.Widget.RoundRectDrawableWithShadow __this = global::Java.Lang.Object.GetObject<global::Android.Support.V7.Widget.RoundRectDrawableWithShadow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetColor (p0);
		}

		static IntPtr id_setColor_I;
		[Register ("setColor", "(I)V", "GetSetColor_IHandler")]
		public virtual unsafe void SetColor (int p0)
		{
			if (id_setColor_I == IntPtr.Zero)
				id_setColor_I = JNIEnv.GetMethodID (class_ref, "setColor", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setColor_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setColor", "(I)V"), __args);
			} finally {
			}
		}

		static Delegate cb_setColorFilter_Landroid_graphics_ColorFilter_;
		static Delegate GetSetColorFilter_Landroid_graphics_ColorFilter_Handler ()
		{
			if (cb_setColorFilter_Landroid_graphics_ColorFilter_ == null)
				cb_setColorFilter_Landroid_graphics_ColorFilter_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetColorFilter_Landroid_graphics_ColorFilter_);
			return cb_setColorFilter_Landroid_graphics_ColorFilter_;
		}

		static void n_SetColorFilter_Landroid_graphics_ColorFilter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Android.Support.V7.Widget.RoundRectDrawableWithShadow __this = global::Java.Lang.Object.GetObject<global::Android.Support.V7.Widget.RoundRectDrawableWithShadow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.ColorFilter p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.ColorFilter> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetColorFilter (p0);
		}

		static IntPtr id_setColorFilter_Landroid_graphics_ColorFilter_;
		[Register ("setColorFilter", "(Landroid/graphics/ColorFilter;)V", "GetSetColorFilter_Landroid_graphics_ColorFilter_Handler")]
		public override unsafe void SetColorFilter (global::Android.Graphics.ColorFilter p0)
		{
			if (id_setColorFilter_Landroid_graphics_ColorFilter_ == IntPtr.Zero)
				id_setColorFilter_Landroid_graphics_ColorFilter_ = JNIEnv.GetMethodID (class_ref, "setColorFilter", "(Landroid/graphics/ColorFilter;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setColorFilter_Landroid_graphics_ColorFilter_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setColorFilter", "(Landroid/graphics/ColorFilter;)V"), __args);
			} finally {
			}
		}

		[Register ("android/support/v7/widget/RoundRectDrawableWithShadow$RoundRectHelper", "", "Android.Support.V7.Widget.RoundRectDrawableWithShadow/IRoundRectHelperInvoker")]
		public interface IRoundRectHelper : IJavaObject, IDisposable
		{

			/// <summary>
			/// Signature (Canvas, RectF, float, Paint)V: the radius-like float sits between the
			/// rectangle and the paint as JNI type F.
			/// </summary>
			[Register ("drawRoundRect", "(Landroid/graphics/Canvas;Landroid/graphics/RectF;FLandroid/graphics/Paint;)V", "GetDrawRoundRect_Landroid_graphics_Canvas_Landroid_graphics_RectF_FLandroid_graphics_Paint_Handler:Android.Support.V7.Widget.RoundRectDrawableWithShadow/IRoundRectHelperInvoker, Xamarin.Android.Support.v7.CardView")]
			void DrawRoundRect (global::Android.Graphics.Canvas p0, global::Android.Graphics.RectF p1, float p2, global::Android.Graphics.Paint p3);

		}

		[global::Android.Runtime.Register ("android/support/v7/widget/RoundRectDrawableWithShadow$RoundRectHelper", DoNotGenerateAcw=true)]
		internal partial class IRoundRectHelperInvoker : Java.Lang.Object, IRoundRectHelper {
			/// <summary>
			/// Same validation and class-reference handling as ICardViewDelegateInvoker, but
			/// checked against the nested RoundRectHelper interface.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("android/support/v7/widget/RoundRectDrawableWithShadow$RoundRectHelper");
			IntPtr class_ref;

			public IRoundRectHelperInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IRoundRectHelperInvoker); }
			}

			public static new IRoundRectHelper GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IRoundRectHelper> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance (handle), "android.support.v7.widget.RoundRectDrawableWithShadow.RoundRectHelper"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			static Delegate cb_drawRoundRect_Landroid_graphics_Canvas_Landroid_graphics_RectF_FLandroid_graphics_Paint_;
			static Delegate GetDrawRoundRect_Landroid_graphics_Canvas_Landroid_graphics_RectF_FLandroid_graphics_Paint_Handler ()
			{
				if (cb_drawRoundRect_Landroid_graphics_Canvas_Landroid_graphics_RectF_FLandroid_graphics_Paint_ == null)
					cb_drawRoundRect_Landroid_graphics_Canvas_Landroid_graphics_RectF_FLandroid_graphics_Paint_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, float, IntPtr>) n_DrawRoundRect_Landroid_graphics_Canvas_Landroid_graphics_RectF_FLandroid_graphics_Paint_);
				return cb_drawRoundRect_Landroid_graphics_Canvas_Landroid_graphics_RectF_FLandroid_graphics_Paint_;
			}

			/// <summary>
			/// The three object arguments are borrowed and wrapped with DoNotTransfer; the float
			/// needs no conversion before DrawRoundRect runs.
			/// </summary>
			static void n_DrawRoundRect_Landroid_graphics_Canvas_Landroid_graphics_RectF_FLandroid_graphics_Paint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, float p2, IntPtr native_p3)
			{
				global::Android.Support.V7.Widget.RoundRectDrawableWithShadow.IRoundRectHelper __this = global::Java.Lang.Object.GetObject<global::Android.Support.V7.Widget.RoundRectDrawableWithShadow.IRoundRectHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Graphics.Canvas p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Android.Graphics.RectF p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (native_p1, JniHandleOwnership.DoNotTransfer);
				global::Android.Graphics.Paint p3 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (native_p3, JniHandleOwnership.DoNotTransfer);
				__this.DrawRoundRect (p0, p1, p2, p3);
			}

			IntPtr id_drawRoundRect_Landroid_graphics_Canvas_Landroid_graphics_RectF_FLandroid_graphics_Paint_;
			public unsafe void DrawRoundRect (global::Android.Graphics.Canvas p0, global::Android.Graphics.RectF p1, float p2, global::Android.Graphics.Paint p3)
			{
				if (id_drawRoundRect_Landroid_graphics_Canvas_Landroid_graphics_RectF_FLandroid_graphics_Paint_ == IntPtr.Zero)
					id_drawRoundRect_Landroid_graphics_Canvas_Landroid_graphics_RectF_FLandroid_graphics_Paint_ = JNIEnv.GetMethodID (class_ref, "drawRoundRect", "(Landroid/graphics/Canvas;Landroid/graphics/RectF;FLandroid/graphics/Paint;)V");
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				JNIEnv.CallVoidMethod  (Handle, id_drawRoundRect_Landroid_graphics_Canvas_Landroid_graphics_RectF_FLandroid_graphics_Paint_, __args);
			}
		}
	}
}
namespace Android.Support.V7.CardView {
	[global::Android.Runtime.Register ("android/support/v7/cardview/BuildConfig", DoNotGenerateAcw=true)]
	public sealed partial class BuildConfig : global::Java.Lang.Object {
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
