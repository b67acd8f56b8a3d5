/*
 * Android renderer for the Xamarin.Forms Editor, registered through the ExportRenderer attribute
 * so it replaces the default one. When the native control is created it gets a text watcher, and
 * when a new element is attached the renderer applies each attached-property setting from
 * EditorExtensions in a fixed order: return key, square border, no-border override, padding,
 * length limit, placeholder, capitalization, then alignment. The order matters. The no-border step
 * runs after the square border so it can replace that background. The capitalization step runs
 * after the return-key step so its InputType is the last one set.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Droid.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AView = Android.Views.View;
using EditorExtensions = Obberio.UI.Core.Extensions.EditorExtensions;

[assembly: ExportRenderer(typeof(Editor), typeof(Obberio.UI.Droid.Renderers.EditorRenderer))]

namespace Obberio.UI.Droid.Renderers
{
    public class EditorRenderer : Xamarin.Forms.Platform.Android.EditorRenderer
    {
        /// <summary>
        /// Used both as the fallback border colour and as the placeholder colour when none applies.
        /// </summary>
        private static readonly Color SeventyPercentGrey = new Color(0.7f, 0.7f, 0.7f, 1);
        /// <summary>
        /// Border width in device-independent units, converted to pixels before drawing.
        /// </summary>
        private static readonly double BorderThickness = 1d;

        public EditorRenderer(Context context) : base(context)
        {
        }

        class TextWatcher : Java.Lang.Object, ITextWatcher
        {
            EditorRenderer _renderer;

            public TextWatcher(EditorRenderer renderer)
            {
                _renderer = renderer;
            }

            /// <summary>
            /// When the return key is anything other than Normal, newlines are replaced by spaces.
            /// Assigning Text fires this watcher again, but the second pass finds no newline and
            /// stops. For example, "ab\ncd" becomes "ab cd" with the same length, so the saved
            /// selection indices stay valid.
            /// </summary>
            public void AfterTextChanged(IEditable s)
            {
                if (EditorExtensions.GetReturnKeyType(_renderer.Element) != ReturnKeyEnum.Normal)
                {
                    if (s.Contains('\n'))
                    {
                        var control = _renderer.Control;
                        string text = s.ToString().Replace('\n', ' ');
                        int selectionStart = control.SelectionStart;
                        int selectionEnd = control.SelectionEnd;
                        control.Text = text;
                        control.SetSelection(selectionStart, selectionEnd);
                    }
                }
            }
            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {

            }

            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {

            }
        }

        /// <summary>
        /// The watcher is attached here, once per native control, rather than per element change.
        /// </summary>
        protected override FormsEditText CreateNativeControl()
        {
            var control = base.CreateNativeControl();
            control.AddTextChangedListener(new TextWatcher(this));
            return control;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Editor> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                UpdateReturnKey();
                UpdateSquareBorderStyle();
                UpdateNoBorderStyle();
                UpdateEditorPadding();
                UpdateMaxLength();
                UpdatePlaceholder();
                OverrideInputType();
                UpdateAlignment();
            }
        }

        /// <summary>
        /// Maps the attached return-key setting to an IME action. Search is sent as ImeAction.Send,
        /// and any value not listed throws.
        /// </summary>
        private void UpdateReturnKey()
        {
            var control = Control;
            if (control is null)
            {
                return;
            }
            var returnType = EditorExtensions.GetReturnKeyType(Element);
            switch (returnType)
            {
                case ReturnKeyEnum.Normal:
                    control.ImeOptions = ImeAction.ImeNull;
                    break;
                case ReturnKeyEnum.ReturnKey:
                    control.ImeOptions = ImeAction.Done;
                    // The raw input type drops the multi-line flag, so the keyboard can show the
                    // Done action instead of a newline key.
                    control.SetRawInputType(InputTypes.TextFlagAutoComplete | InputTypes.TextFlagAutoCorrect | InputTypes.TextFlagCapSentences | InputTypes.ClassText);
                    break;
                case ReturnKeyEnum.Search:
                    control.ImeOptions = ImeAction.Send;
                    break;
                default:
                    throw new Exception($"ReturnKeyType {returnType} not currently supported in Editor control");
            }
        }

        /// <summary>
        /// Only acts when capitalize-words is set. It then replaces the whole input type with word
        /// capitalization on multi-line text.
        /// </summary>
        private void OverrideInputType()
        {
            if (EditorExtensions.GetCapitalizeWords(Element))
            {
                Control.InputType = ((InputTypes.TextFlagCapWords | InputTypes.ClassText) | InputTypes.TextFlagMultiLine);
            }
        }

        /// <summary>
        /// Clears the background with the transparent colour resource, overriding the border set
        /// just before it in OnElementChanged.
        /// </summary>
        private void UpdateNoBorderStyle()
        {
            if (!EditorExtensions.GetIsNoBorderStyle(Element))
            {
                return;
            }

            var control = Control;
            if (control is null)
            {
                return;
            }

            control.SetBackgroundResource(global::Android.Resource.Color.Transparent);
        }

        /// <summary>
        /// Draws a one-unit rectangular stroke as the control's background, using the attached line
        /// colour or grey when that is left at default.
        /// </summary>
        private void UpdateSquareBorderStyle()
        {
            var control = Control;
            if (control is null)
            {
                return;
            }

            Color borderColor = EditorExtensions.GetLineColor(Element);
            borderColor = borderColor.IsDefault() ? SeventyPercentGrey : borderColor;

            // For example, at a density of 2.75 the stroke is 2.75 px wide and the inset is
            // truncated to 2 px.
            float borderThicknessPx = Context.ToPixels(BorderThickness);
            int borderThicknessInt = (int)borderThicknessPx;
            var shape = new RectShape();
            var border = new ShapeDrawable(shape);
            border.Paint.Color = borderColor.ToAndroid();
            border.Paint.SetStyle(Android.Graphics.Paint.Style.Stroke);
            border.Paint.StrokeWidth = borderThicknessPx;
            var layerDrawable = new LayerDrawable(new Android.Graphics.Drawables.Drawable[] { border });
            // The inset pulls the rectangle in by the stroke width so the border is not clipped at
            // the view's edges.
            layerDrawable.SetLayerInset(0, borderThicknessInt, borderThicknessInt, borderThicknessInt, borderThicknessInt);
            control.SetBackground(layerDrawable);
        }

        private void UpdateEditorPadding()
        {
            var control = Control;
            if (control is null)
            {
                return;
            }
            var padding = EditorExtensions.GetEditorPadding(Element);
            // Each padding side is converted from device-independent units to pixels and truncated
            // to an int.
            control.SetPadding((int)Context.ToPixels(padding.Left), (int)Context.ToPixels(padding.Top), (int)Context.ToPixels(padding.Right), (int)Context.ToPixels(padding.Bottom));
        }

        /// <summary>
        /// A max length of 0 means no limit. Any existing length filter is removed first so that
        /// repeated calls never stack limits. Filters of other kinds are kept.
        /// </summary>
        private void UpdateMaxLength()
        {
            var maxLength = EditorExtensions.GetMaxLength(Element);
            var control = Control;

            var currentFilters = Control.GetFilters();
            // With no limit and no filters at all, nothing is changed.
            if (maxLength == 0 && currentFilters.Length > 0)
            {
                var newFilters = currentFilters.Where(f => !(f is InputFilterLengthFilter)).ToArray();
                control?.SetFilters(newFilters);
            }
            else if (maxLength != 0)
            {
                var newFilters = currentFilters.Where(f => !(f is InputFilterLengthFilter)).Append(new InputFilterLengthFilter(maxLength)).ToArray();
                control?.SetFilters(newFilters);
            }
        }

        private void UpdatePlaceholder()
        {
            if (Control is null)
            {
                return;
            }

            var placeholderColor = GetPlaceholderColor();
            Control.SetHintTextColor(placeholderColor.ToAndroid());

            var placeholder = EditorExtensions.GetPlaceholder(Element);
            Control.Hint = placeholder;
        }

        /// <summary>
        /// A disabled editor always uses grey, even when a placeholder colour is set.
        /// </summary>
        private Color GetPlaceholderColor()
        {
            var placeholderColor = EditorExtensions.GetPlaceholderColor(Element);

            if (Element.IsEnabled && !placeholderColor.IsDefault())
            {
                return placeholderColor;
            }
            else
            {
                return SeventyPercentGrey;
            }
        }

        private void UpdateAlignment()
        {
            if (Control is null)
            {
                return;
            }
            Control.Gravity = GetGravity();
        }
        /// <summary>
        /// Text always sits at the top. Only the horizontal part follows the alignment, and Start
        /// or any other value maps to left.
        /// </summary>
        private GravityFlags GetGravity()
        {
            switch (EditorExtensions.GetHorizontalTextAlignment(Element))
            {
                case Xamarin.Forms.TextAlignment.Center:
                    return GravityFlags.Top | GravityFlags.CenterHorizontal;
                case Xamarin.Forms.TextAlignment.End:
                    return GravityFlags.Top | GravityFlags.Right;
                default:
                    return GravityFlags.Top | GravityFlags.Left;
            }
        }
    }
}
