/*
 * Renders a BindablePicker on Android as a text field that, when tapped, opens a dialog holding a
 * NumberPicker wheel of the element's items. A shared click listener finds the renderer through
 * the tapped view's parent and calls OnBindablePickerClick. The OK button writes the wheel's index
 * back to SelectedIndex, and the field's text is then rebuilt from SelectedValue or from the item
 * at that index. The styling (underline or transparent background, drop-down image, font size,
 * hint color, alignment) is applied once when an element is attached; of these, only hint color,
 * font size and alignment follow later property changes. Focus is toggled through a non-public
 * IsFocused key read by reflection.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.Content.Resources;
using AndroidX.Core.Graphics;
using Obberio.UI.Core.Controls;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Droid.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Color = Xamarin.Forms.Color;
using View = Android.Views.View;
using TextAlignment = Xamarin.Forms.TextAlignment;

[assembly: ExportRenderer(typeof(BindablePicker), typeof(Obberio.UI.Droid.Renderers.BindablePickerRenderer))]

namespace Obberio.UI.Droid.Renderers
{
    public class BindablePickerRenderer : PickerRenderer
    {
        /// <summary>
        /// Fallback gray for hint text and underline; a one-argument Color has that value in each
        /// of its red, green and blue channels.
        /// </summary>
        private static readonly Color SeventyPercentGrey = new Color(0.7);
        private static readonly double BorderThickness = 1;
        private static readonly BindablePropertyKey IsFocusedPropertyKey;
        static BindablePickerRenderer()
        {
            // Looks up the non-public key that lets a renderer set the read-only IsFocused
            // property; if the field is not found, the key stays null.
            FieldInfo field = typeof(VisualElement).GetField("IsFocusedPropertyKey", BindingFlags.NonPublic | BindingFlags.Static);

            if (field == null)
                IsFocusedPropertyKey = null;
            else
                IsFocusedPropertyKey = (BindablePropertyKey)field.GetValue(null);
        }

        /// <summary>
        /// Null when Element is a plain Picker rather than a BindablePicker.
        /// </summary>
        protected BindablePicker BindablePickerElement => Element as BindablePicker;
        /// <summary>
        /// The dialog while it is open, or null; both buttons reset it.
        /// </summary>
        private AlertDialog bindablePickerDialog;

        public BindablePickerRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
        {
            base.OnElementChanged(e);

            // A renderer being detached gets a null NewElement, and no setup is done for it.
            if (e.NewElement == null)
            {
                return;
            }

            // Replaces the base tap handling so that a tap opens this renderer's own dialog; one
            // stateless listener serves every instance, because it finds the renderer from the
            // view.
            Control?.SetOnClickListener(BindablePickerListener.Instance);

            // UpdatePicker fills the hint and text first; AddPickerDropDown runs after the border
            // styles and clears the padding.
            UpdatePicker();
            UpdateUnderlineStyle();
            UpdateNoBorderStyle();
            AddPickerDropDown();
            UpdateFontSize();
            UpdatePlaceholderColor();
            UpdateAlignment();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Each of the three selection properties only refreshes the text and returns early, so
            // the base handler is not called for them.
            if (e.PropertyName == Obberio.UI.Core.Controls.BindablePicker.SelectedIndexProperty.PropertyName)
            {
                UpdatePicker();
                return;
            }

            if (e.PropertyName == BindablePicker.SelectedItemProperty.PropertyName)
            {
                UpdatePicker();
                return;
            }

            if (e.PropertyName == BindablePicker.SelectedValueProperty.PropertyName)
            {
                UpdatePicker();
                return;
            }

            // Every other property goes to the base handler before the extension properties are
            // checked.
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == PickerExtensions.PlaceholderColorProperty.PropertyName)
                UpdatePlaceholderColor();
            else if (e.PropertyName == PickerExtensions.FontSizeProperty.PropertyName)
                UpdateFontSize();
            else if (e.PropertyName == PickerExtensions.HorizontalTextAlignmentProperty.PropertyName)
                UpdateAlignment();
        }

        private void UpdatePicker()
        {
            // The title shows as the hint while the text is empty.
            Control.Hint = Element.Title;
            // Index -1 means no selection; the text is cleared so that the hint shows.
            if (Element.SelectedIndex == -1 || Element.Items == null)
            {
                Control.Text = null;
                return;
            }

            UpdatePickerFromSelectedProperties();
        }

        private void UpdatePickerFromSelectedProperties()
        {
            if (BindablePickerElement == null) return;

            // SelectedValue, when set, takes precedence over the item at SelectedIndex, and it is
            // shown only if it is a string, otherwise the text becomes null. For example, Items
            // ["A","B"] with SelectedIndex 1 and a null SelectedValue gives "B".
            if (BindablePickerElement.SelectedValue != null)
            {
                Control.Text = BindablePickerElement.SelectedValue as string;
                return;
            }

            // Indexes Items directly, so SelectedIndex must lie within its range.
            Control.Text = BindablePickerElement.Items[BindablePickerElement.SelectedIndex];
        }

        /// <summary>
        /// Cast to reach SetValueFromRenderer, which writes bindable properties from the platform
        /// side.
        /// </summary>
        private IElementController ElementController => Element;

        private void OnBindablePickerClick()
        {
            Picker model = Element;
            var picker = new NumberPicker(Context);
            // With no items the wheel is left unconfigured, and the dialog still opens.
            if (model.Items != null && model.Items.Any())
            {
                // The wheel's values are item indexes, so Value maps straight to SelectedIndex:
                // three items give the range 0 to 2, shown as their strings.
                picker.MaxValue = model.Items.Count - 1;
                picker.MinValue = 0;
                picker.SetDisplayedValues(model.Items.ToArray());
                // Wrapping is turned off before Value is set, so an index of -1 is clamped to
                // MinValue 0 rather than wrapped.
                picker.WrapSelectorWheel = false;
                // Blocking descendant focus keeps the wheel's inner text field from taking focus.
                picker.DescendantFocusability = DescendantFocusability.BlockDescendants;
                picker.Value = model.SelectedIndex;
            }

            LinearLayout layout = new LinearLayout(Context) { Orientation = Orientation.Vertical };
            layout.AddView(picker);

            // Marks the element as focused while the dialog is open; the buttons and the dismiss
            // handler set it back to false.
            ElementController.SetValueFromRenderer(IsFocusedPropertyKey, true);

            AlertDialog.Builder builder = new AlertDialog.Builder(Context);
            builder.SetView(layout);
            // A null title gives an empty dialog title.
            builder.SetTitle(model.Title ?? "");
            builder.SetNegativeButton(Android.Resource.String.Cancel, (s, a) =>
            {
                ElementController.SetValueFromRenderer(IsFocusedPropertyKey, false);
                Control?.ClearFocus();
                bindablePickerDialog = null;
            });

            builder.SetPositiveButton(Android.Resource.String.Ok, (s, a) =>
            {
                // Writes the chosen wheel index back to the element as SelectedIndex.
                ElementController.SetValueFromRenderer(Picker.SelectedIndexProperty, picker.Value);
                if (Element != null)
                {
                    // Refreshes the text here as well, so it matches even when the index was
                    // unchanged.
                    if (model.Items.Count > 0 && Element.SelectedIndex >= 0)
                        UpdatePicker();

                    ElementController.SetValueFromRenderer(IsFocusedPropertyKey, false);
                    Control?.ClearFocus();
                }

                bindablePickerDialog = null;
            });

            bindablePickerDialog = builder.Create();
            // Dismiss also covers leaving by back or by tapping outside, so focus is cleared on
            // every way out of the dialog.
            bindablePickerDialog.DismissEvent += (sender, args) =>
            {
                ElementController.SetValueFromRenderer(IsFocusedPropertyKey, false);
            };
            bindablePickerDialog.Show();
        }

        private void UpdatePlaceholderColor()
        {
            if (Control == null) return;

            var placeholderColor = GetPlaceholderColor();
            Control.SetHintTextColor(placeholderColor.ToAndroid());
        }

        private Color GetPlaceholderColor()
        {
            var placeholderColor = Element.GetPlaceholderColor();
            // A disabled element or an unset color falls back to the gray.
            if (Element.IsEnabled && !placeholderColor.IsDefault())
                return placeholderColor;

            return SeventyPercentGrey;
        }

        private void UpdateUnderlineStyle()
        {
            // Runs only when the underline extension flag is set.
            if (!Element.GetIsUnderlineStyle()) return;

            var editText = Control;
            if (editText == null) return;

            var color = Element.GetUnderlineColor();
            color = color.IsDefault() ? SeventyPercentGrey : color;

            // One density-independent unit converted to pixels for the current screen.
            var borderThickness = Context.ToPixels(BorderThickness);
            var negativeBorderThickness = -(int)borderThickness;
            var positiveBorderThickness = (int)borderThickness;

            var shapeDrawable = new ShapeDrawable(new RectShape());
            var paint = shapeDrawable.Paint;
            paint.Color = color.ToAndroid();
            paint.SetStyle(Android.Graphics.Paint.Style.Stroke);
            paint.StrokeWidth = borderThickness;
            var layerDrawable = new LayerDrawable(new Drawable[] { shapeDrawable });

            // Negative left, top and right insets push those stroke edges outside the view, so
            // only the bottom edge shows as an underline. At 1 dp on a 3x screen, the insets are
            // -3, -3, -3 and 3.
            layerDrawable.SetLayerInset(0, negativeBorderThickness, negativeBorderThickness, negativeBorderThickness, positiveBorderThickness);
            editText.SetBackground(layerDrawable);
        }

        private void UpdateNoBorderStyle()
        {
            if (!Element.GetIsNoBorderStyle()) return;

            // A transparent background removes the default edit-text line.
            Control?.SetBackgroundResource(Android.Resource.Color.Transparent);
        }

        private void AddPickerDropDown()
        {
            var editText = Control;
            if (editText == null) return;

            // Padding is cleared so that the text and the image sit at the field's edges, with 5
            // dp between them.
            editText.SetPadding(0, 0, 0, 0);
            var dropDownDrawable = GetDropDownDrawable();

            if (dropDownDrawable != null)
                Control.SetCompoundDrawablesWithIntrinsicBounds(null, null, dropDownDrawable, null);

            Control.CompoundDrawablePadding = (int)Context.ToPixels(5);
        }

        private Drawable GetDropDownDrawable()
        {
            // The element's Image names a drawable resource; when it is empty, the drop_down
            // resource is used.
            var image = !string.IsNullOrEmpty(BindablePickerElement.Image) ? BindablePickerElement.Image : "drop_down";
            var id = ResourceManager.GetDrawableId(Context, image);

            // Below Lollipop the drawable is loaded through the AppCompat manager, and on later
            // versions through ContextCompat.
            return Build.VERSION.SdkInt < BuildVersionCodes.Lollipop
                ? AppCompatDrawableManager.Get().GetDrawable(Context, id)
                : ContextCompat.GetDrawable(Context, id);
        }

        private void UpdateAlignment()
        {
            if (Control == null)
                return;

            Control.Gravity = GetGravity();
        }

        private GravityFlags GetGravity()
        {
            // Start and any other unlisted alignment map to the left.
            switch(Element.GetHorizontalTextAlignment())
            {
                case TextAlignment.Center:
                    return GravityFlags.Center;
                case TextAlignment.End:
                    return GravityFlags.CenterVertical | GravityFlags.Right;
                default:
                    return GravityFlags.CenterVertical | GravityFlags.Left;
            }
        }

        private void UpdateFontSize()
        {
            if (Control == null) return;

            var fontSize = Element.GetFontSize();
            // A size of -1 or less means unset and keeps the current size; other sizes are applied
            // in sp.
            if (fontSize <= -1) return;

            Control.SetTextSize(Android.Util.ComplexUnitType.Sp, (float)fontSize);
        }

        private class BindablePickerListener : Java.Lang.Object, View.IOnClickListener
        {
            public static readonly BindablePickerListener Instance = new BindablePickerListener();

            public void OnClick(View v)
            {
                // The renderer is the native control's parent view; a click on any other view is
                // ignored.
                if (!(v.Parent is BindablePickerRenderer spinner))
                {
                    return;
                }

                spinner.OnBindablePickerClick();
            }
        }
    }
}
