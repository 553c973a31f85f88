/*
 * xUnit tests that check the CardView bindings across JNI in both directions. In one direction,
 * Java objects are built and then read or changed through managed interface wrappers. In the
 * other, managed implementations are handed to Java and called back by it. Shared helpers create a
 * Java CardView, read its "delegate" field, run a Java driver's initialize on a delegate, and
 * record what a drawable draws onto a fresh Canvas. Parallel runs are turned off for the assembly,
 * and one test swaps a static Java field and puts it back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace CardView.Tests {
	/// <summary>
	/// Marked unsafe so that JNI argument arrays can be stackalloc'd and passed as JValue pointers.
	/// </summary>
	public unsafe class CardViewTests {
		/// <summary>
		/// Slash form for FindClass; the dotted helper name below is matched against exception text
		/// instead.
		/// </summary>
		const string RoundRectName = "android/support/v7/widget/RoundRectDrawableWithShadow";
		const string RoundRectHelperName = "android.support.v7.widget.RoundRectDrawableWithShadow.RoundRectHelper";

		/// <summary>
		/// The "(IIZZ)V" signature takes width, height, useCompatPadding and preventCornerOverlap
		/// in argument order, and the call returns a local reference.
		/// </summary>
		static IntPtr NewCardView (int width, int height, bool useCompatPadding, bool preventCornerOverlap)
		{
			IntPtr cls = JNIEnv.FindClass ("android/support/v7/widget/CardView");
			return JNIEnv.NewObject (cls, JNIEnv.GetMethodID (cls, "<init>", "(IIZZ)V"),
					new JValue (width), new JValue (height), new JValue (useCompatPadding), new JValue (preventCornerOverlap));
		}

		/// <summary>
		/// Looks up the field by name on the object's runtime class, so it works for any object
		/// that declares a "delegate" field.
		/// </summary>
		static IntPtr DelegateOf (IntPtr cardView) => JNIEnv.GetObjectField (cardView, JNIEnv.GetFieldID (JNIEnv.GetObjectClass (cardView), "delegate"));

		static int Field (IntPtr value, string name) => JNIEnv.GetIntField (value, JNIEnv.GetFieldID (JNIEnv.GetObjectClass (value), name));

		/// <summary>What the card view does with its delegate: hands it a background and asks for its flags.</summary>
		static void Initialize (IntPtr cardViewDelegate, int color, float radius)
		{
			// A new driver is created on every call, so no driver state carries over between
			// delegates.
			IntPtr cls = JNIEnv.FindClass ("android/support/v7/widget/CardViewDriver");
			IntPtr driver = JNIEnv.NewObject (cls, JNIEnv.GetMethodID (cls, "<init>", "()V"));
			// Argument order must match the "(…CardViewDelegate;IF)V" signature: delegate, then
			// int colour, then float radius.
			JValue* args = stackalloc JValue [] { new JValue (cardViewDelegate), new JValue (color), new JValue (radius) };
			JNIEnv.CallVoidMethod (driver, JNIEnv.GetMethodID (cls, "initialize", "(Landroid/support/v7/widget/CardViewDelegate;IF)V"), args);
		}

		/// <summary>
		/// TransferLocalRef hands the local reference from DelegateOf to the wrapper, which
		/// releases it.
		/// </summary>
		static ICardViewDelegate JavaDelegate (IntPtr cardView) =>
			Java.Lang.Object.GetObject<ICardViewDelegate> (DelegateOf (cardView), JniHandleOwnership.TransferLocalRef);

		static RoundRectDrawableWithShadow.IRoundRectHelper JavaHelper ()
		{
			IntPtr cls = JNIEnv.FindClass ("android/support/v7/widget/DefaultRoundRectHelper");
			return Java.Lang.Object.GetObject<RoundRectDrawableWithShadow.IRoundRectHelper> (
					JNIEnv.NewObject (cls, JNIEnv.GetMethodID (cls, "<init>", "()V")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// A new Canvas per call means the returned list holds only this one draw.
		/// </summary>
		static IList<string> DrawnBy (Drawable drawable)
		{
			var canvas = new Canvas ();
			drawable.Draw (canvas);
			return canvas.Drawn;
		}

		[Fact]
		public void JavaCardViewDelegateIsReadAndSetFromManagedCode ()
		{
			// The two cards get opposite flags, so each flag assertion tells them apart.
			IntPtr card = NewCardView (100, 50, true, false), other = NewCardView (10, 10, false, true);
			Initialize (DelegateOf (card), unchecked ((int) 0xff112233), 4f);
			Initialize (DelegateOf (other), unchecked ((int) 0xff445566), 6f);
			ICardViewDelegate cardDelegate = JavaDelegate (card), otherDelegate = JavaDelegate (other);

			Assert.True (cardDelegate.UseCompatPadding);
			Assert.False (cardDelegate.PreventCornerOverlap);
			Assert.False (otherDelegate.UseCompatPadding);
			Assert.True (otherDelegate.PreventCornerOverlap);
			// The delegate's CardView leads back to the first card, whose width field is still
			// 100.
			Assert.Equal (100, Field (cardDelegate.CardView.Handle, "width"));

			var otherBackground = otherDelegate.CardBackground;
			cardDelegate.CardBackground = otherBackground;
			Assert.Same (otherBackground, cardDelegate.CardBackground);
			// The drawn entry shows the other card's 10x10 bounds, radius 6 and colour, so the
			// drawable was shared rather than rebuilt.
			Assert.Equal (new [] { "roundRect 0,0,10,10 radius 6 color #FF445566" }, DrawnBy (cardDelegate.CardBackground));

			cardDelegate.SetShadowPadding (1, 2, 3, 4);
			cardDelegate.SetMinWidthHeightInternal (70, 30);
			// Padding and minimum size land in fields of the card itself, read back in this order.
			Assert.Equal (new [] { 1, 2, 3, 4, 70, 30 }, new [] { "paddingLeft", "paddingTop", "paddingRight", "paddingBottom", "minWidth", "minHeight" }
					.Select (name => Field (card, name)));
		}

		[Fact]
		public void InvokersRefuseOtherJavaTypesAndReleaseTheirReferencesOnce ()
		{
			var canvas = new Canvas ();
			// DoNotTransfer leaves ownership of the handle with the canvas.
			var e = Assert.Throws<InvalidCastException> (() => Java.Lang.Object.GetObject<ICardViewDelegate> (canvas.Handle, JniHandleOwnership.DoNotTransfer));
			Assert.Equal ("Unable to convert instance of type 'android.graphics.Canvas' to type 'android.support.v7.widget.CardViewDelegate'.", e.Message);
			e = Assert.Throws<InvalidCastException> (() => Java.Lang.Object.GetObject<RoundRectDrawableWithShadow.IRoundRectHelper> (canvas.Handle, JniHandleOwnership.DoNotTransfer));
			Assert.Contains (RoundRectHelperName, e.Message);

			IntPtr local = DelegateOf (NewCardView (1, 1, false, false));
			int before = JNIEnv.ReferenceCount;
			var cardDelegate = Java.Lang.Object.GetObject<ICardViewDelegate> (local, JniHandleOwnership.TransferLocalRef);
			cardDelegate.Dispose ();
			// The first Dispose releases exactly one reference; the second leaves the count
			// unchanged.
			Assert.Equal (before - 1, JNIEnv.ReferenceCount);
			cardDelegate.Dispose ();
			Assert.Equal (before - 1, JNIEnv.ReferenceCount);
		}

		class ManagedDelegate : Java.Lang.Object, ICardViewDelegate {
			public Drawable CardBackground { get; set; }
			public View CardView { get; set; }
			public bool PreventCornerOverlap { get; set; }
			public bool UseCompatPadding { get; set; }
			/// <summary>
			/// Six slots: four shadow paddings, then minimum width and height.
			/// </summary>
			public int[] Reported { get; private set; }

			/// <summary>
			/// Copies slots 0–3 from Reported, so SetShadowPadding must have run first or Reported
			/// is null.
			/// </summary>
			public void SetMinWidthHeightInternal (int p0, int p1) => Reported = new [] { Reported [0], Reported [1], Reported [2], Reported [3], p0, p1 };
			public void SetShadowPadding (int p0, int p1, int p2, int p3) => Reported = new [] { p0, p1, p2, p3, 0, 0 };
		}

		[Fact]
		public void JavaDrivesManagedCardViewDelegate ()
		{
			var plain = new ManagedDelegate { UseCompatPadding = true };
			var view = Java.Lang.Object.GetObject<View> (NewCardView (120, 80, false, false), JniHandleOwnership.TransferLocalRef);
			var sized = new ManagedDelegate { UseCompatPadding = true, PreventCornerOverlap = true, CardView = view };
			Initialize (plain.Handle, unchecked ((int) 0xff0000ff), 8f);
			Initialize (sized.Handle, unchecked ((int) 0x80ff0000), 8f);

			// Both delegates use radius 8; the flags and the attached view differ, and the
			// reported values differ with them.
			Assert.Equal (new [] { 8, 8, 8, 8, 32, 32 }, plain.Reported);
			Assert.Equal (new [] { 12, 12, 12, 12, 40, 40 }, sized.Reported);
			Assert.IsType<RoundRectDrawableWithShadow> (plain.CardBackground);
			// plain has no CardView, so its bounds stay 0,0,0,0, while sized takes 120x80 from its
			// view.
			Assert.Equal (new [] { "roundRect 0,0,0,0 radius 8 color #FF0000FF" }, DrawnBy (plain.CardBackground));
			Assert.Equal (new [] { "roundRect 0,0,120,80 radius 8 color #80FF0000" }, DrawnBy (sized.CardBackground));
		}

		[Fact]
		public void JavaDrawableStateChangesDrawingAndOpacity ()
		{
			IntPtr card = NewCardView (40, 20, false, false);
			Initialize (DelegateOf (card), unchecked ((int) 0xff336699), 4f);
			var background = Assert.IsType<RoundRectDrawableWithShadow> (JavaDelegate (card).CardBackground);
			var states = new List<string> ();
			// Each snapshot joins the draw record with the current Opacity.
			void State () => states.Add (string.Join (";", DrawnBy (background)) + " opacity " + background.Opacity);

			State ();
			background.SetColor (unchecked ((int) 0x80112233));
			State ();
			background.SetAlpha (0);
			State ();
			background.SetAlpha (255);
			background.SetColorFilter (new ColorFilter ());
			background.SetAddPaddingForCorners (true);
			State ();
			// -1, -3 and -2 are the Android PixelFormat codes for opaque, translucent and
			// transparent. SetAlpha(0) clears only the alpha byte (#00112233). SetAlpha(255)
			// brings back the 0x80 colour alpha, not FF. Corner padding insets the bounds by 2 on
			// each side.
			Assert.Equal (new [] {
				"roundRect 0,0,40,20 radius 4 color #FF336699 opacity -1",
				"roundRect 0,0,40,20 radius 4 color #80112233 opacity -3",
				"roundRect 0,0,40,20 radius 4 color #00112233 opacity -2",
				"roundRect 2,2,38,18 radius 4 color #80112233 filtered opacity -3",
			}, states);
		}

		class CountingDrawable : RoundRectDrawableWithShadow {
			/// <summary>
			/// No existing Java handle is passed in.
			/// </summary>
			public CountingDrawable () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {}
			public List<Canvas> Canvases { get; } = new ();
			/// <summary>
			/// Multiplying by ten marks the result as coming from this override, so an opaque base
			/// value of -1 becomes -10.
			/// </summary>
			public override int Opacity => base.Opacity * 10;
			public override void Draw (Canvas canvas)
			{
				Canvases.Add (canvas);
				base.Draw (canvas);
			}
		}

		[Fact]
		public void JavaCallsManagedDrawableOverrides ()
		{
			var drawable = new CountingDrawable ();
			drawable.SetColor (unchecked ((int) 0xff00ff00));
			var canvas = new Canvas ();
			IntPtr cls = JNIEnv.FindClass (RoundRectName);
			JValue* args = stackalloc JValue [] { new JValue (canvas) };
			// The method ID comes from the base Java class, and the call still reaches the managed
			// Draw override.
			JNIEnv.CallVoidMethod (drawable.Handle, JNIEnv.GetMethodID (cls, "draw", "(Landroid/graphics/Canvas;)V"), args);

			Assert.Equal (new [] { canvas }, drawable.Canvases);
			// The drawable is attached to no card, so bounds are empty and radius is 0.
			Assert.Equal (new [] { "roundRect 0,0,0,0 radius 0 color #FF00FF00" }, canvas.Drawn);
			Assert.Equal (-10, JNIEnv.CallIntMethod (drawable.Handle, JNIEnv.GetMethodID (cls, "getOpacity", "()I")));
		}

		class ForwardingHelper : Java.Lang.Object, RoundRectDrawableWithShadow.IRoundRectHelper {
			public List<float> Radii { get; } = new ();
			public void DrawRoundRect (Canvas p0, RectF p1, float p2, Paint p3)
			{
				Radii.Add (p2);
				// Doubles the radius before passing it to the Java helper, so a radius of 3 is
				// recorded as 3 and drawn as 6.
				JavaHelper ().DrawRoundRect (p0, p1, p2 * 2, p3);
			}
		}

		[Fact]
		public void RoundRectHelpersDrawFromBothSides ()
		{
			var canvas = new Canvas ();
			// The default Paint colour shows up as #FF000000.
			JavaHelper ().DrawRoundRect (canvas, new RectF (1, 2, 3, 4), 5f, new Paint ());
			Assert.Equal (new [] { "roundRect 1,2,3,4 radius 5 color #FF000000" }, canvas.Drawn);

			IntPtr card = NewCardView (30, 30, false, false);
			Initialize (DelegateOf (card), unchecked ((int) 0xff0000ff), 3f);
			var background = JavaDelegate (card).CardBackground;
			IntPtr cls = JNIEnv.FindClass (RoundRectName), field = JNIEnv.GetFieldID (cls, "helper");
			// The current value is saved so the finally block can put it back.
			IntPtr installed = JNIEnv.GetObjectField (cls, field);
			var helper = new ForwardingHelper ();
			// Installs the forwarding helper for drawing by this drawable class until it is
			// restored.
			JNIEnv.SetStaticObjectField (cls, field, helper.Handle);
			try {
				// An existing background now draws through the forwarding helper: radius 3 becomes
				// 6.
				Assert.Equal (new [] { "roundRect 0,0,30,30 radius 6 color #FF0000FF" }, DrawnBy (background));
				Assert.Equal (new [] { 3f }, helper.Radii);
			} finally {
				JNIEnv.SetStaticObjectField (cls, field, installed);
			}
		}

		[Fact]
		public void RuntimeStartMapsBuildConfigAndNoUnknownClass ()
		{
			// A known class name resolves to its binding type, and an unknown one resolves to
			// null.
			Assert.Equal (typeof (Android.Support.V7.CardView.BuildConfig), TypeManager.FindManagedType ("android/support/v7/cardview/BuildConfig"));
			Assert.Null (TypeManager.FindManagedType ("android/support/v7/cardview/Unknown"));
		}
	}
}
