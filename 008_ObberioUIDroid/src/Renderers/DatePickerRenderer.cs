/*
 * Extends the Xamarin.Forms Android date picker with an always-on underline background, zero
 * padding with left alignment, a font size, and a placeholder that can stand in for the date.
 * While the ShowPlaceholder flag is true, the text is cleared so that the hint shows; otherwise
 * the date is formatted with the element's Format. The renderer sets the flag to false once the
 * field gains focus, and the resulting property change makes the date appear; a Date change runs
 * the same check. Setup runs once per attached element, and later property changes refresh only
 * the part they affect.
 */
using System.ComponentModel;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Droid.Extensions;
using DatePicker = Xamarin.Forms.DatePicker;

[assembly: ExportRenderer(typeof(DatePicker), typeof(Obberio.UI.Droid.Renderers.DatePickerRenderer))]

namespace Obberio.UI.Droid.Renderers
{
    public class DatePickerRenderer : global::Xamarin.Forms.Platform.Android.DatePickerRenderer
    {
        private static readonly Color SeventyPercentGrey = new Color(0.7);
        private static readonly double BorderThickness = 1;

        public DatePickerRenderer(Context context) : base(context)
        {
        }
        
        protected override void OnElementChanged(ElementChangedEventArgs<DatePicker> e)
        {
            base.OnElementChanged(e);

            // ShowPlaceholder runs last, so its choice of text is the one that remains after
            // setup.
            if (e.NewElement != null)
            {
                UpdateUnderlineStyle();
                UpdateEntryPadding();
                UpdateFontSize();
                UpdatePlaceholder();
                ShowPlaceholder();
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The base handler runs first, so its own text update for a Date change comes before
            // ShowPlaceholder may clear it.
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == PickerExtensions.ShowPlaceholderProperty.PropertyName)
            {
                ShowPlaceholder();
            }
            else if (e.PropertyName == PickerExtensions.PlaceholderProperty.PropertyName)
            {
                UpdatePlaceholder();
            }
            else if (e.PropertyName == PickerExtensions.PlaceholderColorProperty.PropertyName)
            {
                // Color and text share one update that sets both.
                UpdatePlaceholder();
            }
            else if (e.PropertyName == DatePicker.DateProperty.PropertyName)
            {
                ShowPlaceholder();
            }
            else if (e.PropertyName == PickerExtensions.FontSizeProperty.PropertyName)
            {
                UpdateFontSize();
            }
            else if (e.PropertyName == VisualElement.IsFocusedProperty.PropertyName)
            {
                IsFocusedChanged();
            }
        }

        private void IsFocusedChanged()
        {
            // Focus only ever turns the placeholder off; losing focus does not bring it back.
            if (Element.IsFocused)
            {
                ((IElementController)Element).SetValueFromRenderer(PickerExtensions.ShowPlaceholderProperty, false);
            }
        }

        private void ShowPlaceholder()
        {
            // With the flag on, the text is cleared so that the hint shows.
            if (PickerExtensions.GetShowPlaceholder((BindableObject)Element))
            {
                Control.Text = null;
                return;
            }

            Control.Text = Element.Date.ToString(Element.Format);
        }

        private void UpdatePlaceholder()
        {
            var editText = Control;
            if (editText == null) return;

            var color = Element.GetPlaceholderColor();
            // A disabled element or an unset color falls back to the gray.
            var placeholderColor = Element.IsEnabled && !color.IsDefault() ? color : SeventyPercentGrey;

            Control.SetHintTextColor(placeholderColor.ToAndroid());
            var placeholder = Element.GetPlaceholder();
            editText.Hint = placeholder;
        }

        private void UpdateUnderlineStyle()
        {
            // Unlike in the picker renderer, no flag is checked here, so every date picker gets
            // the underline.
            var editText = Control;
            if (editText == null) return;

            var color = Element.GetUnderlineColor();
            color = color.IsDefault() ? SeventyPercentGrey : color;

            var borderThickness = Context.ToPixels(BorderThickness);
            var negativeBorderThickness = -(int)borderThickness;
            var positiveBorderThickness = (int)borderThickness;

            var shapeDrawable = new ShapeDrawable(new RectShape());
            var paint = shapeDrawable.Paint;
            paint.Color = color.ToAndroid();
            paint.SetStyle(Android.Graphics.Paint.Style.Stroke);
            paint.StrokeWidth = borderThickness;
            var layerDrawable = new LayerDrawable(new Drawable[] { shapeDrawable });

            // The insets hide the left, top and right stroke edges outside the view; at 1 dp on a
            // 3x screen they are -3, -3, -3 and 3.
            layerDrawable.SetLayerInset(0, negativeBorderThickness, negativeBorderThickness, negativeBorderThickness, positiveBorderThickness);
            editText.SetBackground(layerDrawable);
        }

        private void UpdateEntryPadding()
        {
            var editText = Control;
            if (editText == null) return;

            // Left-aligned, vertically centered text with zero padding starts at the field's left
            // edge.
            Control.Gravity = GravityFlags.CenterVertical | GravityFlags.Left;
            editText.SetPadding(0, 0, 0, 0);
        }

        private void UpdateFontSize()
        {
            if (Control == null) return;

            var fontSize = Element.GetFontSize();
            // A size of -1 or less keeps the current size; other sizes are in sp.
            if (fontSize <= -1) return;

            Control.SetTextSize(Android.Util.ComplexUnitType.Sp, (float)fontSize);
        }
    }
}
