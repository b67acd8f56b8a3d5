/*
 * Attached bindable properties for a ListView, stored on the view through static fields with
 * Get/Set pairs. The getters are extension methods typed to ListView, while the setters accept any
 * BindableObject. A value set on another kind of view is therefore stored but cannot be read back
 * through these getters.
 */
using Xamarin.Forms;

namespace Obberio.UI.Core.Extensions
{
    /// <summary>
    /// Attached properties that the platform list renderer reads: row highlight, scrolling, insets, and a flipped (bottom-up) list.
    /// </summary>
    public static class ListViewExtensions
    {
        public static readonly BindableProperty DisableRowHighlightProperty =
            BindableProperty.CreateAttached("DisableRowHighlight", typeof(bool), typeof(ListViewExtensions), false);

        /// <summary>
        /// Unlike the other flags, IsScrollEnabled and IsAnimated default to true, so their getters
        /// return true for a list that never sets them.
        /// </summary>
        public static readonly BindableProperty IsScrollEnabledProperty =
            BindableProperty.CreateAttached("IsScrollEnabled", typeof(bool), typeof(ListViewExtensions), true);

        /// <summary>
        /// This is only a stored flag with no change callback; a reader sees a new value the next
        /// time it calls GetIsFlipped.
        /// </summary>
        public static readonly BindableProperty IsFlippedProperty =
            BindableProperty.CreateAttached("IsFlipped", typeof(bool), typeof(ListViewExtensions), false);

        public static readonly BindableProperty IsAnimatedProperty =
            BindableProperty.CreateAttached("IsAnimated", typeof(bool), typeof(ListViewExtensions), true);

        /// <summary>
        /// The inset defaults are written as 0d because the default value must match the declared
        /// double type. An int literal 0 would be rejected when the property is created.
        /// </summary>
        public static readonly BindableProperty TopInsetProperty =
            BindableProperty.CreateAttached("TopInset", typeof(double), typeof(ListViewExtensions), 0d);

        public static readonly BindableProperty BottomInsetProperty =
            BindableProperty.CreateAttached("BottomInset", typeof(double), typeof(ListViewExtensions), 0d);

        public static bool GetDisableRowHighlight(this ListView view) => (bool)view.GetValue(DisableRowHighlightProperty);

        public static void SetDisableRowHighlight(BindableObject view, bool value) => view.SetValue(DisableRowHighlightProperty, value);

        public static bool GetIsScrollEnabled(this ListView view) => (bool)view.GetValue(IsScrollEnabledProperty);

        public static void SetIsScrollEnabled(BindableObject view, bool value) => view.SetValue(IsScrollEnabledProperty, value);

        public static bool GetIsFlipped(this ListView view) => (bool)view.GetValue(IsFlippedProperty);

        public static void SetIsFlipped(BindableObject view, bool value) => view.SetValue(IsFlippedProperty, value);

        public static bool GetIsAnimated(this ListView view) => (bool)view.GetValue(IsAnimatedProperty);

        public static void SetIsAnimated(BindableObject view, bool value) => view.SetValue(IsAnimatedProperty, value);

        public static double GetTopInset(this ListView view) => (double)view.GetValue(TopInsetProperty);

        public static void SetTopInset(BindableObject view, double value) => view.SetValue(TopInsetProperty, value);

        public static double GetBottomInset(this ListView view) => (double)view.GetValue(BottomInsetProperty);

        public static void SetBottomInset(BindableObject view, double value) => view.SetValue(BottomInsetProperty, value);
    }
}
