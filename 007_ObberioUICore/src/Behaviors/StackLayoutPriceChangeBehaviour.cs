/*
 * Attached BackgroundColor property that takes a decimal change rather than a color. It paints a
 * StackLayout's background from the application's ProfitColor, LossColor or InactiveColor
 * resources, chosen by the sign of the change.
 */
using System;

using Xamarin.Forms;

namespace Obberio.UI.Core.Behaviors
{
    public static class StackLayoutPriceChangeBehaviour
    {
        /// <summary>
        /// Each color resource is looked up once, on first use.
        /// </summary>
        private static readonly Lazy<Color> PriceColorUp = new Lazy<Color>(() => (Color)Application.Current.Resources["ProfitColor"]);
        private static readonly Lazy<Color> PriceColorDown = new Lazy<Color>(() => (Color)Application.Current.Resources["LossColor"]);
        private static readonly Lazy<Color> PriceColorStatic = new Lazy<Color>(() => (Color)Application.Current.Resources["InactiveColor"]);

        public static readonly BindableProperty BackgroundColorProperty =
            BindableProperty.CreateAttached("BackgroundColor", typeof(decimal?), typeof(LabelPriceChangeBehavior), null, propertyChanged: OnChangeChanged);

        public static decimal? GetBackgroundColor(BindableObject view)
        {
            return (decimal?)view.GetValue(BackgroundColorProperty);
        }

        public static void SetBackgroundColor(BindableObject view, decimal? value)
        {
            view.SetValue(BackgroundColorProperty, value);
        }

        private static void OnChangeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Targets that are not StackLayouts are ignored.
            if (!(bindable is StackLayout stackLayout))
            {
                return;
            }

            // Null is treated as zero. For example, 1.2 gives ProfitColor, -0.3 gives LossColor,
            // and 0 or null falls through to InactiveColor.
            var decimalValue = (decimal?)(newValue ?? decimal.Zero);
            if (decimalValue > 0)
            {
                stackLayout.BackgroundColor = PriceColorUp.Value;
                return;
            }

            if (decimalValue < 0)
            {
                stackLayout.BackgroundColor = PriceColorDown.Value;
                return;
            }

            stackLayout.BackgroundColor = PriceColorStatic.Value;
        }
    }
}
