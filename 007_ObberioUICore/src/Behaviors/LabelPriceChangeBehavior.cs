/*
 * Attached Change property for a Label. Setting a decimal writes it as the label text, prefixed
 * with a plus sign when positive. It also colors the text by sign, using the application's
 * BuyColor or LossColor resources.
 */
using System;

using Xamarin.Forms;

namespace Obberio.UI.Core.Behaviors
{
    public static class LabelPriceChangeBehavior
    {
        /// <summary>
        /// Lazy, so each resource is read once, on the first positive or negative change rather
        /// than when the class loads.
        /// </summary>
        private static readonly Lazy<Color> PriceColorUp = new Lazy<Color>(() => (Color)Application.Current.Resources["BuyColor"]);
        private static readonly Lazy<Color> PriceColorDown = new Lazy<Color>(() => (Color)Application.Current.Resources["LossColor"]);

        public static readonly BindableProperty ChangeProperty =
            BindableProperty.CreateAttached("Change", typeof(decimal?), typeof(LabelPriceChangeBehavior), null, propertyChanged: OnChangeChanged);

        public static decimal? GetChange(BindableObject view)
        {
            return (decimal?)view.GetValue(ChangeProperty);
        }

        public static void SetChange(BindableObject view, decimal? value)
        {
            view.SetValue(ChangeProperty, value);
        }

        private static void OnChangeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Targets that are not Labels are ignored.
            if (!(bindable is Label label))
            {
                return;
            }
            
            var decimalValue = (decimal?)newValue;
            // A null change gives empty text. The "G" format keeps the decimal's digits and minus
            // sign, so -2.5 shows as "-2.5" while 2.5 becomes "+2.5" below.
            var text = decimalValue.HasValue ? decimalValue.Value.ToString("G") : string.Empty;

            if (decimalValue.HasValue && decimalValue.Value > 0)
            {
                text = "+" + text;
            }

            label.Text = text;

            // These are lifted comparisons: null is neither above nor below zero. So null and zero
            // both leave TextColor unchanged.
            if (decimalValue > 0)
            {
                label.TextColor = PriceColorUp.Value;
                return;
            }

            if (decimalValue < 0)
            {
                label.TextColor = PriceColorDown.Value;
            }
        }
    }
}
