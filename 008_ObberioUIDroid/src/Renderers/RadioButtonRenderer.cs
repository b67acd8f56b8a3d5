/*
 * Renders a CustomRadioButton as a native compound button and keeps its Checked state in sync in
 * both directions. The renderer is registered as the control's checked-change listener, which
 * writes Checked back through SetValueFromRenderer, and it also adds a CheckedChange handler that
 * assigns Element.Checked and recolors the text. Element changes to Checked, Text, TextColor and
 * font are pushed to the control, and the text color follows the checked state, using the selected
 * or the unselected color. Fonts are resolved from the Xamarin.Forms typeface cache, which is read
 * by reflection.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Obberio.UI.Core.Controls;

using CompoundControl = Android.Widget.CompoundButton;
using CompoundControlCheckedChangeStatusListener = Android.Widget.CompoundButton.IOnCheckedChangeListener;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Color = Xamarin.Forms.Color;

[assembly: ExportRenderer(typeof(CustomRadioButton), typeof(Obberio.UI.Droid.Renderers.RadioButtonRenderer))]

namespace Obberio.UI.Droid.Renderers
{
    public class RadioButtonRenderer : ViewRenderer<CustomRadioButton, RadioButtonView>, CompoundControlCheckedChangeStatusListener
    {
        public RadioButtonRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// Pushes the native checked state into the bindable property from the renderer side.
        /// </summary>
        void CompoundControlCheckedChangeStatusListener.OnCheckedChanged(CompoundControl buttonView, bool isChecked)
        {
            ((IElementController)Element).SetValueFromRenderer(CustomRadioButton.CheckedProperty, isChecked);
        }

        protected override void Dispose(bool disposing)
        {
            // Detaches both the event handler and the listener before the control is released.
            if (disposing && Control != null)
            {
                if (Control != null)
                    Control.CheckedChange -= OnButtonCheckedChange;

                Control.SetOnCheckedChangeListener(null);
            }

            base.Dispose(disposing);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<CustomRadioButton> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                // The first attach creates the control and registers the listener; a reused
                // control only refreshes its enabled state.
                if (Control == null)
                {
                    var radioButton = new RadioButtonView(Context);
                    radioButton.SetOnCheckedChangeListener(this);
                    SetNativeControl(radioButton);
                }
                else
                {
                    UpdateEnabled();
                }

                // Text and checked state are copied from the new element on each attach.
                Control.Text = e.NewElement.Text;
                Control.Checked = e.NewElement.Checked;

                Control.SetPadding(0, 0, 0, 0);

                UpdateTextColor();
                UpdateFont();

                // On the first attach, the handler is added only after these assignments, so they
                // do not run OnButtonCheckedChange.
                Control.Checked = e.NewElement.Checked;
                Control.CheckedChange += OnButtonCheckedChange;

                // Made clickable and focusable so that taps toggle the button.
                Control.Clickable = true;
                Control.Focusable = true;
            }
        }

        void UpdateEnabled()
        {
            Control.Enabled = Element.IsEnabled;
        }

        void UpdateFont()
        {
            if (Control == null)
            {
                return;
            }

            string fontFamily = Element.FontFamily;
            // A null family keeps the current typeface.
            if (fontFamily != null)
            {
                Control.Typeface = GetTypeface(fontFamily);
            }

            double fontSize = Element.FontSize;
            // A size of -1 keeps the current size; any other size is applied in sp.
            if (fontSize != -1)
            {
                Control.SetTextSize(Android.Util.ComplexUnitType.Sp, (float)fontSize);
            }
        }

        void OnButtonCheckedChange(object sender, CompoundControl.CheckedChangeEventArgs e)
        {
            // Mirrors the native state to the element and recolors the text.
            Element.Checked = e.IsChecked;
            UpdateTextColor();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            switch (e.PropertyName)
            {
                // These cases match property names given as literal strings.
                case "Checked":
                    Control.Checked = Element.Checked;
                    UpdateTextColor();
                    break;

                case "Text":
                    Control.Text = Element.Text;
                    break;

                case "TextColor":
                    UpdateTextColor();
                    break;
            }

            // Changes to either the family or the size reload both.
            if (e.PropertyName == CustomRadioButton.FontFamilyProperty.PropertyName)
                UpdateFont();
            else if (e.PropertyName == CustomRadioButton.FontSizeProperty.PropertyName)
                UpdateFont();
        }

        /// <summary>
        /// Reads a non-public static dictionary on FontExtensions by reflection. It throws if the
        /// field is gone; a family with no cached entry is loaded by the platform. The key always uses
        /// FontAttributes.None, so only the plain entry for a family is found.
        /// </summary>
        Typeface GetTypeface(string fontFamily)
        {
            var font = new Tuple<string, FontAttributes>(fontFamily, FontAttributes.None);
            FieldInfo fieldInfo = typeof(FontExtensions).GetField("Typefaces", BindingFlags.NonPublic | BindingFlags.Static);

            if (fieldInfo == null)
            {
                throw new Exception("Unable to get typeface");
            }

            var cache = (fieldInfo.GetValue(null) as System.Collections.Generic.IDictionary<Tuple<string, FontAttributes>, Typeface>);

            if (!cache.TryGetValue(font, out Typeface typeface))
            {
                // Size 0 only serves to build the Font; the visible size comes from SetTextSize.
                typeface = Xamarin.Forms.Font.OfSize(fontFamily, 0d).ToTypeface();
            }

            return typeface;
        }

        void UpdateTextColor()
        {
            if (Control == null || Element == null)
            {
                return;
            }

            // A Default color leaves the current text color unchanged, so after a state switch the
            // previous color stays unless that state has its own color.
            if (Element.Checked)
            {
                if (Element.SelectedTextColor != Color.Default)
                {
                    Control.SetTextColor(Element.SelectedTextColor.ToAndroid());
                }
            }
            else
            {
                if (Element.UnselectedTextColor != Color.Default)
                {
                    Control.SetTextColor(Element.UnselectedTextColor.ToAndroid());
                }
            }
        }
    }

    /// <summary>
    /// Gives the Java peer class the name RadioButtonView.
    /// </summary>
    [global::Android.Runtime.Register("RadioButtonView")]
    public class RadioButtonView : CompoundControl
    {
        public RadioButtonView(Context context) : base(context)
        {
        }
    }
}
