/*
 * Replaces the Android renderer for every Xamarin.Forms Entry. When an element is attached it
 * reads settings through the Get… extension methods on the element and applies them to the native
 * control: background style, alignment, padding, return key and command, length limit, select-all
 * on focus and input type. After that only UnderlineColor changes are followed.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Android.Content;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Droid.Extensions;

[assembly: ExportRenderer(typeof(Entry), typeof(Obberio.UI.Droid.Renderers.EntryRenderer))]

namespace Obberio.UI.Droid.Renderers
{
    public class EntryRenderer : Xamarin.Forms.Platform.Android.EntryRenderer
    {
        /// <summary>
        /// Fallback border colour for a default underline colour: opaque grey at 70% on each RGB
        /// channel.
        /// </summary>
        static readonly Color SeventyPercentGrey = new Color(.7f, .7f, .7f, 1);
        static readonly double BorderThickness = 1d;

        public EntryRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);

            // Underline, no-border and square-border each replace the background, so with several
            // on the square border wins; OverrideInputType runs last so its input type or key
            // listener is the final one applied.
            if (e.NewElement != null)
            {
                UpdateUnderlineStyle();
                UpdateNoBorderStyle();
                UpdateSquareBorderStyle();
                UpdateAlignment();
                UpdateEntryPadding();
                UpdateReturnKey();
                UpdateMaxLength();
                UpdateSelectAllOnFocus();
				OverrideInputType();
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // Only the square border is redrawn here; the underline style and every other setting
            // keep what was applied at attach time.
            if (e.PropertyName == EntryExtensions.UnderlineColorProperty.PropertyName)
            {
                UpdateSquareBorderStyle();
            }
        }

        /// <summary>
        /// The first flag that is set wins, in this order: capitalize words, capitalize letters,
        /// digits without sign or decimal, then Keyboard.Numeric; with none of them the control is
        /// left as it is.
        /// </summary>
        void OverrideInputType()
        {
            var bindableObject = (BindableObject)Element;

			if (bindableObject.GetCapitalizeWords())
			{
				Control.InputType = InputTypes.ClassText | InputTypes.TextFlagCapWords;
				return;
			}

			if (bindableObject.GetCapitalizeLetters())
			{
				Control.InputType = InputTypes.ClassText | InputTypes.TextFlagCapCharacters;
				return;
			}

			if (bindableObject.GetNumericNoSignNoDecimal())
			{
				// Neither a sign nor a decimal separator is allowed, so only digits are accepted.
				Control.KeyListener = DigitsKeyListener.GetInstance(false, false);
				return;
			}

			var entry = (Entry)Element;
			if (entry.Keyboard == Keyboard.Numeric)
			{
				// Keyboard.Numeric swaps only the key listener, built from the control's current
				// InputType; InputType itself is not changed.
				Control.KeyListener = GetDigitsKeyListener(Control.InputType);
			}
		}

		private NumberKeyListener GetDigitsKeyListener(InputTypes inputTypes)
		{
			return LocalizedDigitsKeyListener.Create(inputTypes);
		}

		void UpdateUnderlineStyle()
        {
            if (!((BindableObject)Element).GetIsUnderlineStyle())
                return;

            var nativeView = Control;

            if (nativeView == null)
                return;

            var color = ((BindableObject)Element).GetUnderlineColor();
            color = color.IsDefault() ? SeventyPercentGrey : color;

            var thicknessInPixels = Context.ToPixels(BorderThickness);
            // Left, top and right get a negative inset of one thickness and the bottom a positive
            // one, so only the bottom edge of the stroked rectangle lands inside the view.
            // Example: 1 unit at density 3 is 3 px, giving insets (-3, -3, -3, 3).
            int topOffset = -(int)thicknessInPixels;
            int bottomOffset = (int)thicknessInPixels;

            var backgroundLayerRect = new Android.Graphics.Drawables.ShapeDrawable(new Android.Graphics.Drawables.Shapes.RectShape());
            backgroundLayerRect.Paint.Color = color.ToAndroid();
            backgroundLayerRect.Paint.SetStyle(Android.Graphics.Paint.Style.Stroke);
            backgroundLayerRect.Paint.StrokeWidth = thicknessInPixels;

            var layers = new Android.Graphics.Drawables.LayerDrawable(new[] { backgroundLayerRect });
            layers.SetLayerInset(index: 0, l: topOffset, t: topOffset, r: topOffset, b: bottomOffset);

            nativeView.SetBackground(layers);
        }

        void UpdateNoBorderStyle()
        {
            if (!((BindableObject)Element).GetIsNoBorderStyle())
                return;

            var nativeView = Control;

            if (nativeView == null)
                return;

            // The transparent colour resource replaces the control's whole background.
            nativeView.SetBackgroundResource(Android.Resource.Color.Transparent);
        }

        void UpdateSquareBorderStyle()
        {
            if (!((BindableObject)Element).GetIsSquareBorderStyle())
                return;

            var nativeView = Control;

            if (nativeView == null)
                return;

            var color = ((BindableObject)Element).GetUnderlineColor();
            color = color.IsDefault() ? SeventyPercentGrey : color;

            var thicknessInPixels = Context.ToPixels(BorderThickness);
            // Insetting every side by one thickness keeps the centred stroke fully inside the
            // view, so all four edges show; 3 px gives a stroke from 1.5 to 4.5 px in from each
            // side.
            int offset = (int)thicknessInPixels;

            var backgroundLayerRect = new Android.Graphics.Drawables.ShapeDrawable(new Android.Graphics.Drawables.Shapes.RectShape());
            backgroundLayerRect.Paint.Color = color.ToAndroid();
            backgroundLayerRect.Paint.SetStyle(Android.Graphics.Paint.Style.Stroke);
            backgroundLayerRect.Paint.StrokeWidth = thicknessInPixels;

            var layers = new Android.Graphics.Drawables.LayerDrawable(new[] { backgroundLayerRect });
            layers.SetLayerInset(index: 0, l: offset, t: offset, r: offset, b: offset);

            nativeView.SetBackground(layers);
        }

        void UpdateAlignment()
        {
            Control.Gravity = GetGravity();
        }

        /// <summary>
        /// Center centres on both axes; End maps to right, and Start or any other value to left,
        /// both centred vertically.
        /// </summary>
        GravityFlags GetGravity()
        {
            return Element.HorizontalTextAlignment switch
            {
                Xamarin.Forms.TextAlignment.Center => GravityFlags.Center,
                Xamarin.Forms.TextAlignment.End => GravityFlags.Right | GravityFlags.CenterVertical,
                _ => GravityFlags.Left | GravityFlags.CenterVertical,
            };
        }

        void UpdateEntryPadding()
        {
            var nativeView = Control;

            if (nativeView == null)
                return;

            var padding = ((BindableObject)Element).GetEntryPadding();
            // Each side is scaled from device-independent units to pixels and truncated, e.g. 8.5
            // at density 1.5 is 12.75, giving 12 px.
            nativeView.SetPadding((int)Context.ToPixels(padding.Left), (int)Context.ToPixels(padding.Top), (int)Context.ToPixels(padding.Right), (int)Context.ToPixels(padding.Bottom));
        }

        void UpdateReturnKey()
        {
            var nativeView = Control;

            if (nativeView == null)
                return;

            // Default and Done both map to ImeAction.Done, and Send to ImeAction.Send; any other
            // value keeps the current ImeOptions.
            switch (((BindableObject)Element).GetReturnKeyType())
            {
                case ReturnKeyEnum.Default:
                case ReturnKeyEnum.Done:
                    nativeView.ImeOptions = Android.Views.InputMethods.ImeAction.Done;
                    break;
                case ReturnKeyEnum.Send:
                    nativeView.ImeOptions = Android.Views.InputMethods.ImeAction.Send;
                    break;
            }

            ICommand returnKeyCommand = ((Entry)Element).GetReturnKeyCommand();

            // Without a command the renderer itself listens for editor actions; with one,
            // ReturnKeyListener runs it for the ImeOptions value set just above.
            if (returnKeyCommand == null)
                nativeView.SetOnEditorActionListener(this);
            else
                nativeView.SetOnEditorActionListener(new ReturnKeyListener(returnKeyCommand, nativeView.ImeOptions));
        }

        void UpdateMaxLength()
        {
            // 0 means no limit and strips every length filter. Any other value replaces the
            // existing length filters with one new filter added at the end, keeping the other
            // filters in order; e.g. [other, length 10] with 5 becomes [other, length 5].
            int maxLength = ((BindableObject)Element).GetMaxLength();
            var nativeView = Control;
            var currentFilters = Control.GetFilters();

            // don't need max length and the filter has been added at some point in the past    
            if (maxLength == 0 && currentFilters.Length > 0)
            {
                var filtersNotIncludingMaxLength = currentFilters.Where(f => !(f is InputFilterLengthFilter)).ToArray();
                if (nativeView != null)
                    nativeView.SetFilters(filtersNotIncludingMaxLength);
                return;
            }

            // need max length
            if (maxLength != 0)
            {
                var currentFiltersExcludingMaxLength = currentFilters.Where(f => !(f is InputFilterLengthFilter));
                var newFilters = currentFiltersExcludingMaxLength.Append(new InputFilterLengthFilter(maxLength));
                var filtersToApply = newFilters.ToArray();

                if (nativeView != null)
                    nativeView.SetFilters(filtersToApply);
            }
        }

        void UpdateSelectAllOnFocus()
        {
            // The flag can only turn select-all on; when it is false the control's setting stays
            // as it was.
            if (!((BindableObject)Element).GetSelectAllOnFocus())
                return;

            Control.SetSelectAllOnFocus(true);
        }

        /// <summary>
        /// Runs the return-key command with a null parameter when the editor action equals the
        /// ImeAction captured at construction; later changes to ImeOptions are not seen.
        /// </summary>
        class ReturnKeyListener : Java.Lang.Object, TextView.IOnEditorActionListener
        {
            readonly ICommand _command;
            readonly Android.Views.InputMethods.ImeAction _action;

            public ReturnKeyListener(ICommand command, Android.Views.InputMethods.ImeAction action)
            {
                _command = command;
                _action = action;
            }

            public bool OnEditorAction(TextView v, Android.Views.InputMethods.ImeAction actionId, KeyEvent e)
            {
                if (_action == actionId)
                    _command?.Execute(null);

                // True is returned for matching and non-matching actions alike, so every editor
                // action is reported as handled.
                return true;
            }
        }
    }
}
