/*
 * Does the Android runtime's part for the card view binding on the stand-in host in stubs/: makes
 * the Java objects that an app would get, then runs each job of the library on its own inputs and
 * prints what came back.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;

// Finds the named class under the support widget package and runs the constructor with the given
// JNI signature. The arguments must match that signature in count and order, because the callee
// reads each JValue slot by the signature's letters. Returns a local reference.
IntPtr NewJava (string name, string signature, params JValue[] args)
{
	IntPtr cls = JNIEnv.FindClass ("android/support/v7/widget/" + name);
	return JNIEnv.NewObject (cls, JNIEnv.GetMethodID (cls, "<init>", signature), args);
}

IntPtr NewCardView (int width, int height, bool useCompatPadding, bool preventCornerOverlap) =>
	NewJava ("CardView", "(IIZZ)V", new JValue (width), new JValue (height), new JValue (useCompatPadding), new JValue (preventCornerOverlap));

// Each call returns a fresh reference to the same Java delegate object.
IntPtr DelegateOf (IntPtr cardView) => JNIEnv.GetObjectField (cardView, JNIEnv.GetFieldID (JNIEnv.GetObjectClass (cardView), "delegate"));

int Field (IntPtr value, string name) => JNIEnv.GetIntField (value, JNIEnv.GetFieldID (JNIEnv.GetObjectClass (value), name));

// With radius 4, corner is ceil(4) = 4. For the first card only useCompatPadding is set, so the
// driver sets padding 4 and a minimum of 2 × (4 + 4) = 16 by 16.
unsafe void Initialize (IntPtr cardViewDelegate, int color, float radius)
{
	IntPtr driver = NewJava ("CardViewDriver", "()V");
	JValue* parms = stackalloc JValue [] { new JValue (cardViewDelegate), new JValue (color), new JValue (radius) };
	JNIEnv.CallVoidMethod (driver, JNIEnv.GetMethodID (JNIEnv.GetObjectClass (driver), "initialize", "(Landroid/support/v7/widget/CardViewDelegate;IF)V"), parms);
}

// Draws on a fresh canvas and joins the canvas's record of the drawing, one entry for each draw
// call.
string Drawn (Drawable drawable)
{
	var canvas = new Canvas ();
	drawable.Draw (canvas);
	return string.Join ("; ", canvas.Drawn);
}

Console.WriteLine ("Job 1: card views' Java delegates used from managed code");
var cards = new [] { NewCardView (100, 50, true, false), NewCardView (60, 60, false, true) };
var delegates = new List<ICardViewDelegate> ();
// unchecked is needed because 0xff112233 is larger than int.MaxValue. The cast keeps the bits and
// gives a negative int.
foreach (var (card, color) in new [] { (cards [0], unchecked ((int) 0xff112233)), (cards [1], unchecked ((int) 0xff445566)) }) {
	Initialize (DelegateOf (card), color, 4f);
	// TransferLocalRef hands the reference from DelegateOf over to the wrapper, so it is not
	// deleted here.
	var cardDelegate = Java.Lang.Object.GetObject<ICardViewDelegate> (DelegateOf (card), JniHandleOwnership.TransferLocalRef);
	delegates.Add (cardDelegate);
	// Overwrites the driver's padding. A width of 100 gives a bottom padding of 10, and a width of
	// 60 gives 6.
	cardDelegate.SetShadowPadding (1, 2, 3, Field (card, "width") / 10);
	// Overwrites the driver's minimum with double the card's size: 200x100, then 120x120.
	cardDelegate.SetMinWidthHeightInternal (Field (card, "width") * 2, Field (card, "height") * 2);
	// Reading width through the delegate's CardView shows that it wraps the same Java card view as
	// card.
	Console.WriteLine ($"  useCompatPadding {cardDelegate.UseCompatPadding}, preventCornerOverlap {cardDelegate.PreventCornerOverlap}, card view width {Field (cardDelegate.CardView.Handle, "width")}");
	Console.WriteLine ($"  set padding {Field (card, "paddingLeft")},{Field (card, "paddingTop")},{Field (card, "paddingRight")},{Field (card, "paddingBottom")}, minimum {Field (card, "minWidth")}x{Field (card, "minHeight")}");
}
// Both delegates now share one Java drawable, so the first card draws 0,0,60,60 with radius 4 in
// #FF445566, the second card's size and colour.
delegates [0].CardBackground = delegates [1].CardBackground;
Console.WriteLine ($"  first card's background after setting the second's: {Drawn (delegates [0].CardBackground)}");
delegates.ForEach (d => d.Dispose ());
try {
	// A canvas does not implement CardViewDelegate, and the catch expects InvalidCastException.
	// DoNotTransfer leaves the Canvas's own reference in place.
	Java.Lang.Object.GetObject<ICardViewDelegate> (new Canvas ().Handle, JniHandleOwnership.DoNotTransfer);
} catch (InvalidCastException e) {
	Console.WriteLine ($"  a canvas as a delegate: {e.Message}");
}

Console.WriteLine ("Job 2: managed delegates driven by Java");
var view = Java.Lang.Object.GetObject<View> (NewCardView (120, 80, false, false), JniHandleOwnership.TransferLocalRef);
// With radius 8, the first delegate gets padding 8 and a 32x32 minimum. It has no CardView, so its
// background stays 0 by 0. The second adds 8 / 2, giving padding 12, a 40x40 minimum and a 120x80
// rect.
foreach (var managed in new [] { new ManagedDelegate { UseCompatPadding = true }, new ManagedDelegate { UseCompatPadding = true, PreventCornerOverlap = true, CardView = view } }) {
	// The managed object's handle serves as the Java delegate, so the driver's calls land in
	// ManagedDelegate's members.
	Initialize (managed.Handle, unchecked ((int) 0x80ff0000), 8f);
	Console.WriteLine ($"  told padding {string.Join (",", managed.Padding)}, minimum {managed.MinimumSize.Width}x{managed.MinimumSize.Height}; background draws {Drawn (managed.CardBackground)}");
}

Console.WriteLine ("Job 3: a Java drawable's state set from managed code, and a managed subclass called from Java");
IntPtr drawableCard = NewCardView (40, 20, false, false);
Initialize (DelegateOf (drawableCard), unchecked ((int) 0xff336699), 4f);
var background = (RoundRectDrawableWithShadow) Java.Lang.Object.GetObject<ICardViewDelegate> (DelegateOf (drawableCard), JniHandleOwnership.TransferLocalRef).CardBackground;
// The empty first step prints the starting state. Colour 0x80112233 gives alpha 128, and SetAlpha
// (0) scales that to 0. Alpha 255 brings back 128, and padding for corners insets the 40x20 rect
// by 2, to 2,2,38,18.
foreach (var change in new Action[] { () => {}, () => background.SetColor (unchecked ((int) 0x80112233)), () => background.SetAlpha (0),
		() => { background.SetAlpha (255); background.SetColorFilter (new ColorFilter ()); background.SetAddPaddingForCorners (true); } }) {
	change ();
	Console.WriteLine ($"  {Drawn (background)}, opacity {background.Opacity}");
}
IntPtr roundRect = JNIEnv.FindClass ("android/support/v7/widget/RoundRectDrawableWithShadow");
// Calls draw virtually, as Java code would, so an override in a managed subclass is reached.
unsafe void JavaDraw (IntPtr drawable, Canvas canvas)
{
	JValue* parms = stackalloc JValue [] { new JValue (canvas) };
	JNIEnv.CallVoidMethod (drawable, JNIEnv.GetMethodID (roundRect, "draw", "(Landroid/graphics/Canvas;)V"), parms);
}
unsafe int JavaOpacity (IntPtr drawable) => JNIEnv.CallIntMethod (drawable, JNIEnv.GetMethodID (roundRect, "getOpacity", "()I"));
foreach (var color in new [] { unchecked ((int) 0xff00ff00), 0x4000ff00 }) {
	var counting = new CountingDrawable ();
	counting.SetColor (color);
	var canvas = new Canvas ();
	JavaDraw (counting.Handle, canvas);
	// Java's getOpacity reaches the override: the opaque colour gives -1 × 10 = -10, and alpha
	// 0x40 gives -3 × 10 = -30.
	Console.WriteLine ($"  subclass: Java draw reached the override {counting.Draws} time(s), drew {string.Join ("; ", canvas.Drawn)}; Java getOpacity got {JavaOpacity (counting.Handle)}");
}

Console.WriteLine ("Job 4: round rect helpers");
var javaHelper = Java.Lang.Object.GetObject<RoundRectDrawableWithShadow.IRoundRectHelper> (NewJava ("DefaultRoundRectHelper", "()V"), JniHandleOwnership.TransferLocalRef);
foreach (var radius in new [] { 5f, 7.5f }) {
	var canvas = new Canvas ();
	// The rect grows with the radius: 5 gives 1,2,8,9 and 7.5 gives 1,2,10.5,11.5.
	javaHelper.DrawRoundRect (canvas, new RectF (1, 2, 3 + radius, 4 + radius), radius, new Paint ());
	Console.WriteLine ($"  Java helper drew {string.Join ("; ", canvas.Drawn)}");
}
// Field IDs go by name alone, so one ID both reads and writes the static helper on the class
// object.
IntPtr helperField = JNIEnv.GetFieldID (roundRect, "helper");
IntPtr installed = JNIEnv.GetObjectField (roundRect, helperField);
var managedHelper = new DoublingHelper (javaHelper);
// From here every RoundRectDrawableWithShadow draws through DoublingHelper. The background, still
// inset by 2, draws with radius 8 while the helper records 4.
JNIEnv.SetStaticObjectField (roundRect, helperField, managedHelper.Handle);
Console.WriteLine ($"  drawable with the managed helper drew {Drawn (background)}; the helper was given radius {string.Join (",", managedHelper.Radii)}");
// Restores the first helper so that later draws are not doubled.
JNIEnv.SetStaticObjectField (roundRect, helperField, installed);

Console.WriteLine ("Job 5: the type map");
foreach (var javaClass in new [] { "android/support/v7/cardview/BuildConfig", "android/support/v7/cardview/Unknown" })
	Console.WriteLine ($"  {javaClass} -> {TypeManager.FindManagedType (javaClass)?.FullName ?? "null"}");

/// <summary>
/// Records what the Java driver tells it instead of laying anything out. Padding stays null until
/// setShadowPadding is called.
/// </summary>
class ManagedDelegate : Java.Lang.Object, ICardViewDelegate {
	public Drawable CardBackground { get; set; }
	public View CardView { get; set; }
	public bool PreventCornerOverlap { get; set; }
	public bool UseCompatPadding { get; set; }
	public int[] Padding { get; private set; }
	public (int Width, int Height) MinimumSize { get; private set; }

	public void SetMinWidthHeightInternal (int p0, int p1) => MinimumSize = (p0, p1);
	public void SetShadowPadding (int p0, int p1, int p2, int p3) => Padding = new [] { p0, p1, p2, p3 };
}

class CountingDrawable : RoundRectDrawableWithShadow {
	/// <summary>
	/// A zero handle makes the base constructor create a new Java object for this subclass,
	/// starting with black and alpha 255.
	/// </summary>
	public CountingDrawable () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {}
	public int Draws { get; private set; }
	/// <summary>
	/// Scaling by ten shows in the output that Java's getOpacity reached this override.
	/// </summary>
	public override int Opacity => base.Opacity * 10;
	public override void Draw (Canvas canvas)
	{
		Draws++;
		base.Draw (canvas);
	}
}

/// <summary>
/// Wraps another helper, records each radius it is given and passes on twice that radius.
/// </summary>
class DoublingHelper : Java.Lang.Object, RoundRectDrawableWithShadow.IRoundRectHelper {
	readonly RoundRectDrawableWithShadow.IRoundRectHelper inner;
	public DoublingHelper (RoundRectDrawableWithShadow.IRoundRectHelper inner) { this.inner = inner; }
	public List<float> Radii { get; } = new ();
	public void DrawRoundRect (Canvas p0, RectF p1, float p2, Paint p3)
	{
		Radii.Add (p2);
		inner.DrawRoundRect (p0, p1, p2 * 2, p3);
	}
}
