/*
 * Draws a one-unit border around an element by replacing the view's background with a layered
 * rectangle stroke in the app-wide LineColor resource. Nothing is restored on detach.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using Obberio.UI.Core.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportEffect(typeof(Obberio.UI.Droid.Effects.EditableBoxEffect), nameof(Obberio.UI.Droid.Effects.EditableBoxEffect))]

namespace Obberio.UI.Droid.Effects
{
    public class EditableBoxEffect : PlatformEffect
    {
        private static readonly double BorderThickness = 1;

        protected override void OnAttached()
        {
            // Falls back to the container when the element has no native control.
            var view = Control ?? Container;

            // A missing LineColor resource throws, so the app must define it before any element
            // uses this effect. A value that is not a Forms color fails at the cast below.
            if (!Application.Current.Resources.ContainsKey("LineColor"))
            {
                throw new System.Exception("Resource with name 'LineColor' does not exist");
            }
            var colorResource = Application.Current.Resources["LineColor"];
            Xamarin.Forms.Color backgroundColor = (Xamarin.Forms.Color)colorResource;

            // ToPixels scales the thickness by screen density, and the int cast truncates it. For
            // example, 2.625 becomes an inset of 2 while the stroke keeps 2.625.
            var borderThicknessValue = view.Context.ToPixels(BorderThickness);
            var borderWidthDouble = (int)borderThicknessValue;
            var border = new ShapeDrawable(new RectShape());
            border.Paint.Color = backgroundColor.ToAndroid();
            border.Paint.SetStyle(Paint.Style.Stroke);
            border.Paint.StrokeWidth = borderThicknessValue;

            LayerDrawable layerDrawable = new LayerDrawable(new Drawable[]
            {
                border
            });
            // Insets the single layer by the truncated pixel width on all four sides.
            layerDrawable.SetLayerInset(0,
                borderWidthDouble,
                borderWidthDouble,
                borderWidthDouble,
                borderWidthDouble);
            view.SetBackground(layerDrawable);
        }

        protected override void OnDetached()
        {
        }
    }
}
