/*
 * Attached bindable properties for a Picker, each a static field with a getter and a static setter
 * that store the value on the view. The getters come in two forms: most take a Picker as their
 * extension target, while FontSize, Placeholder and PlaceholderColor extend any BindableObject.
 * ShowPlaceholder's getter is a plain static method.
 */
using Xamarin.Forms;

namespace Obberio.UI.Core.Extensions
{
    /// <summary>
    /// Attached properties that the platform picker renderers read to style a Picker.
    /// </summary>
    public static class PickerExtensions
    {
        public static readonly BindableProperty FontFamilyProperty =
            BindableProperty.CreateAttached("FontFamily", typeof(string), typeof(PickerExtensions), null);

        /// <summary>
        /// The default is -1d rather than 0; the d suffix is needed because the default must be a
        /// double to match the declared type.
        /// </summary>
        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.CreateAttached("FontSize", typeof(double), typeof(PickerExtensions), -1d);

        public static readonly BindableProperty HorizontalTextAlignmentProperty =
            BindableProperty.CreateAttached("HorizontalTextAlignment", typeof(TextAlignment), typeof(PickerExtensions), TextAlignment.Start);

        public static readonly BindableProperty IsUnderlineStyleProperty =
            BindableProperty.CreateAttached("IsUnderlineStyle", typeof(bool), typeof(PickerExtensions), false);

        public static readonly BindableProperty IsNoBorderStyleProperty =
            BindableProperty.CreateAttached("IsNoBorderStyle", typeof(bool), typeof(PickerExtensions), false);

        public static readonly BindableProperty UnderlineColorProperty =
            BindableProperty.CreateAttached("UnderlineColor", typeof(Color), typeof(PickerExtensions), Color.Default);

        /// <summary>
        /// Placeholder text and colour are stored apart from ShowPlaceholder. Setting a placeholder
        /// does not turn ShowPlaceholder on, and it stays false until set.
        /// </summary>
        public static readonly BindableProperty PlaceholderProperty =
            BindableProperty.CreateAttached("Placeholder", typeof(string), typeof(PickerExtensions), null);

        public static readonly BindableProperty PlaceholderColorProperty =
            BindableProperty.CreateAttached("PlaceholderColor", typeof(Color), typeof(PickerExtensions), Color.Default);

        public static readonly BindableProperty ShowPlaceholderProperty =
            BindableProperty.CreateAttached("ShowPlaceholder", typeof(bool), typeof(PickerExtensions), false);

        public static string GetFontFamily(this Picker view) => (string)view.GetValue(FontFamilyProperty);

        public static void SetFontFamily(BindableObject view, string value) => view.SetValue(FontFamilyProperty, value);

        /// <summary>
        /// Because this extension takes BindableObject, view.GetFontSize() compiles for any view
        /// and returns -1 for one that never had it set.
        /// </summary>
        public static double GetFontSize(this BindableObject view) => (double)view.GetValue(FontSizeProperty);

        public static void SetFontSize(BindableObject view, double value) => view.SetValue(FontSizeProperty, value);

        public static TextAlignment GetHorizontalTextAlignment(this Picker view) => (TextAlignment)view.GetValue(HorizontalTextAlignmentProperty);

        public static void SetHorizontalTextAlignment(BindableObject view, TextAlignment value) => view.SetValue(HorizontalTextAlignmentProperty, value);

        public static bool GetIsUnderlineStyle(this Picker view) => (bool)view.GetValue(IsUnderlineStyleProperty);

        public static void SetIsUnderlineStyle(BindableObject view, bool value) => view.SetValue(IsUnderlineStyleProperty, value);

        public static bool GetIsNoBorderStyle(this Picker view) => (bool)view.GetValue(IsNoBorderStyleProperty);

        public static void SetIsNoBorderStyle(BindableObject view, bool value) => view.SetValue(IsNoBorderStyleProperty, value);

        public static Color GetUnderlineColor(this Picker view) => (Color)view.GetValue(UnderlineColorProperty);

        public static void SetUnderlineColor(BindableObject view, Color value) => view.SetValue(UnderlineColorProperty, value);

        /// <summary>
        /// editor.GetPlaceholder() resolves to this overload, since EditorExtensions.GetPlaceholder
        /// is not an extension. On an Editor it therefore returns this picker property, which is
        /// null unless set through PickerExtensions.
        /// </summary>
        public static string GetPlaceholder(this BindableObject view) => (string)view.GetValue(PlaceholderProperty);

        public static void SetPlaceholder(BindableObject view, string value) => view.SetValue(PlaceholderProperty, value);

        /// <summary>
        /// Likewise, editor.GetPlaceholderColor() reads this property and returns Color.Default
        /// unless it was set through PickerExtensions.
        /// </summary>
        public static Color GetPlaceholderColor(this BindableObject view) => (Color)view.GetValue(PlaceholderColorProperty);

        public static void SetPlaceholderColor(BindableObject view, Color value) => view.SetValue(PlaceholderColorProperty, value);

        /// <summary>
        /// Unlike its neighbours, this is not an extension method, so it must be called as
        /// PickerExtensions.GetShowPlaceholder(view).
        /// </summary>
        public static bool GetShowPlaceholder(BindableObject view) => (bool)view.GetValue(ShowPlaceholderProperty);

        public static void SetShowPlaceholder(BindableObject view, bool value) => view.SetValue(ShowPlaceholderProperty, value);
    }
}
