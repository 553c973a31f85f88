/*
 * Stand-in for the Java classes that the card view binding reaches: the Android framework's that it
 * names, and the card view library's own: CardViewDelegate; CardView, whose delegate keeps what it
 * is told on the card view; RoundRectDrawableWithShadow with its RoundRectHelper and a default
 * helper; and a driver that sets up a CardViewDelegate as the card view's implementation does.
 */
using System;
using System.Collections.Generic;

namespace Android.Runtime {
	internal static class JavaClasses {
		const string Canvas = "Landroid/graphics/Canvas;";
		const string RectF = "Landroid/graphics/RectF;";
		const string Paint = "Landroid/graphics/Paint;";
		const string Drawable = "Landroid/graphics/drawable/Drawable;";
		const string RoundRect = "android/support/v7/widget/RoundRectDrawableWithShadow";
		const string CanvasDrawRoundRect = "drawRoundRect(" + RectF + "FF" + Paint + ")V";
		const string DrawRoundRect = "drawRoundRect(" + Canvas + RectF + "F" + Paint + ")V";

		// PixelFormat's opacities.
		const int Opaque = -1, Transparent = -2, Translucent = -3;

		internal static void Define ()
		{
			var obj = new JavaClass ("java/lang/Object", null) { Methods = { ["<init>()V"] = (o, a) => null } };
			var view = new JavaClass ("android/view/View", obj);
			new JavaClass ("android/graphics/Canvas", obj) { Methods = {
				["<init>()V"] = (o, a) => o ["drawn"] = new List<string> (),
				[CanvasDrawRoundRect] = (o, a) => {
					// Unlike Android's Canvas, nothing is rasterized. Each call appends a line of
					// text giving the rect, the radius, the paint colour and whether a colour
					// filter is set.
					JavaObject rect = (JavaObject) a [0], paint = (JavaObject) a [3];
					((List<string>) o ["drawn"]).Add (FormattableString.Invariant (
							$"roundRect {rect ["left"]},{rect ["top"]},{rect ["right"]},{rect ["bottom"]} radius {a [1]} color #{paint ["color"]:X8}{(paint ["colorFilter"] != null ? " filtered" : "")}"));
					return null;
				},
			} };
			var rectF = new JavaClass ("android/graphics/RectF", obj) { Methods = {
				["<init>(FFFF)V"] = (o, a) => (o ["left"], o ["top"], o ["right"], o ["bottom"]) = (a [0], a [1], a [2], a [3]),
			} };
			var paint = new JavaClass ("android/graphics/Paint", obj) { Methods = { ["<init>()V"] = (o, a) => o ["color"] = unchecked ((int) 0xff000000) } };
			new JavaClass ("android/graphics/ColorFilter", obj);
			var drawable = new JavaClass ("android/graphics/drawable/Drawable", obj);

			var cardViewDelegate = new JavaClass ("android/support/v7/widget/CardViewDelegate", null);
			var roundRectHelper = new JavaClass ("android/support/v7/widget/RoundRectDrawableWithShadow$RoundRectHelper", null);
			var defaultHelper = new JavaClass ("android/support/v7/widget/DefaultRoundRectHelper", obj, roundRectHelper) { Methods = {
				[DrawRoundRect] = (o, a) => ((JavaObject) a [0]).Call (CanvasDrawRoundRect, a [1], a [2], a [2], a [3]),
			} };
			var roundRect = new JavaClass (RoundRect, drawable) { Methods = {
				["<init>()V"] = (o, a) => (o ["color"], o ["alpha"], o ["radius"], o ["width"], o ["height"], o ["addPaddingForCorners"]) = (unchecked ((int) 0xff000000), 255, 0f, 0f, 0f, false),
				["setColor(I)V"] = (o, a) => o ["color"] = a [0],
				["setAlpha(I)V"] = (o, a) => o ["alpha"] = a [0],
				["setColorFilter(Landroid/graphics/ColorFilter;)V"] = (o, a) => o ["colorFilter"] = a [0],
				["setAddPaddingForCorners(Z)V"] = (o, a) => o ["addPaddingForCorners"] = a [0],
				["getOpacity()I"] = (o, a) => Alpha (o) switch { 0 => Transparent, 255 => Opaque, _ => Translucent },
				["draw(" + Canvas + ")V"] = (o, a) => {
					// Unlike the library's drawable, no shadow is drawn. Only the card's round
					// rect goes to the helper, inset by half the radius when padding for corners
					// is set.
					float radius = (float) o ["radius"], inset = (bool) o ["addPaddingForCorners"] ? radius / 2 : 0;
					var drawn = paint.New ("()V");
					drawn ["color"] = (int) o ["color"] & 0xffffff | Alpha (o) << 24;
					drawn ["colorFilter"] = o ["colorFilter"];
					var rect = rectF.New ("(FFFF)V", inset, inset, (float) o ["width"] - inset, (float) o ["height"] - inset);
					return ((JavaObject) JavaClass.ForName (RoundRect) ["helper"]).Call (DrawRoundRect, a [0], rect, radius, drawn);
				},
			} };
			// Built from a colour and a radius only; the library's constructor also takes the
			// shadow sizes.
			roundRect.Methods ["<init>(IF)V"] = (o, a) => {
				o.Invoke (roundRect, "<init>()V");
				return (o ["color"], o ["radius"]) = (a [0], a [1]);
			};
			roundRect ["helper"] = defaultHelper.New ("()V");

			var cardView = new JavaClass ("android/support/v7/widget/CardView", view);
			var cardViewOwnDelegate = new JavaClass ("android/support/v7/widget/CardView$Delegate", obj, cardViewDelegate) { Methods = {
				["getCardBackground()" + Drawable] = (o, a) => Card (o) ["background"],
				["setCardBackground(" + Drawable + ")V"] = (o, a) => Card (o) ["background"] = a [0],
				["getCardView()Landroid/view/View;"] = (o, a) => Card (o),
				["getPreventCornerOverlap()Z"] = (o, a) => Card (o) ["preventCornerOverlap"],
				["getUseCompatPadding()Z"] = (o, a) => Card (o) ["useCompatPadding"],
				["setMinWidthHeightInternal(II)V"] = (o, a) => (Card (o) ["minWidth"], Card (o) ["minHeight"]) = (a [0], a [1]),
				["setShadowPadding(IIII)V"] = (o, a) => (Card (o) ["paddingLeft"], Card (o) ["paddingTop"], Card (o) ["paddingRight"], Card (o) ["paddingBottom"]) = (a [0], a [1], a [2], a [3]),
			} };
			// Built from width, height and the two flags, unlike Android's CardView, which is made
			// from a Context.
			cardView.Methods ["<init>(IIZZ)V"] = (o, a) => {
				(o ["width"], o ["height"], o ["useCompatPadding"], o ["preventCornerOverlap"]) = (a [0], a [1], a [2], a [3]);
				return o ["delegate"] = new JavaObject (cardViewOwnDelegate) { ["cardView"] = o };
			};

			// Sets up a card view through its delegate: a background of the given colour and radius,
			// sized to the card view; shadow padding and minimum size from the radius and the flags.
			new JavaClass ("android/support/v7/widget/CardViewDriver", obj) { Methods = {
				["initialize(Landroid/support/v7/widget/CardViewDelegate;IF)V"] = (o, a) => {
					var target = (JavaObject) a [0];
					var background = roundRect.New ("(IF)V", a [1], a [2]);
					target.Call ("setCardBackground(" + Drawable + ")V", background);
					if (target.Call ("getCardView()Landroid/view/View;") is JavaObject view)
						(background ["width"], background ["height"]) = ((float) (int) view ["width"], (float) (int) view ["height"]);
					int corner = (int) Math.Ceiling ((float) a [2]);
					int padding = ((bool) target.Call ("getUseCompatPadding()Z") ? corner : 0) + ((bool) target.Call ("getPreventCornerOverlap()Z") ? corner / 2 : 0);
					target.Call ("setShadowPadding(IIII)V", padding, padding, padding, padding);
					return target.Call ("setMinWidthHeightInternal(II)V", 2 * (corner + padding), 2 * (corner + padding));
				},
			} };
		}

		static JavaObject Card (JavaObject cardViewDelegate) => (JavaObject) cardViewDelegate ["cardView"];

		static int Alpha (JavaObject drawable) => (int) ((uint) (int) drawable ["color"] >> 24) * (int) drawable ["alpha"] / 255;
	}
}
