/*
 * Declares attached bindable properties for an Editor. Each is a static BindableProperty field
 * with a static Get and Set pair that stores the value on the view itself. The getters only return
 * what was set, or the declared default, and no property has a change callback. None of the
 * getters is an extension method, so they must be called as EditorExtensions.GetX(view).
 */
using Xamarin.Forms;

namespace Obberio.UI.Core.Extensions
{
    /// <summary>
    /// Attached properties that the platform editor renderer reads to style and restrict an Editor.
    /// </summary>
    public static class EditorExtensions
    {
        /// <summary>
        /// Owned by EditorExtensions, so it is a separate property from
        /// PickerExtensions.PlaceholderProperty despite the same name; setting one leaves the other
        /// at its default.
        /// </summary>
        public static readonly BindableProperty PlaceholderProperty =
            BindableProperty.CreateAttached("Placeholder", typeof(string), typeof(EditorExtensions), null);

        public static readonly BindableProperty PlaceholderColorProperty =
            BindableProperty.CreateAttached("PlaceholderColor", typeof(Color), typeof(EditorExtensions), Color.Default);

        /// <summary>
        /// Defaults to 0 and has no validation callback, so the value is stored as given, negative
        /// numbers included.
        /// </summary>
        public static readonly BindableProperty MaxLengthProperty =
            BindableProperty.CreateAttached("MaxLength", typeof(int), typeof(EditorExtensions), 0);

        public static readonly BindableProperty ReturnKeyTypeProperty =
            BindableProperty.CreateAttached("ReturnKeyType", typeof(ReturnKeyEnum), typeof(EditorExtensions), ReturnKeyEnum.Default);

        /// <summary>
        /// default(Thickness) is zero on all four sides, so an unset view reads back no padding.
        /// </summary>
        public static readonly BindableProperty EditorPaddingProperty =
            BindableProperty.CreateAttached("EditorPadding", typeof(Thickness), typeof(EditorExtensions), default(Thickness));

        public static readonly BindableProperty CapitalizeWordsProperty =
            BindableProperty.CreateAttached("CapitalizeWords", typeof(bool), typeof(EditorExtensions), false);

        /// <summary>
        /// This is distinct from the same-named properties on EntryExtensions and PickerExtensions,
        /// because the owner type is part of each property's identity.
        /// </summary>
        public static readonly BindableProperty IsNoBorderStyleProperty =
            BindableProperty.CreateAttached("IsNoBorderStyle", typeof(bool), typeof(EditorExtensions), false);

        public static readonly BindableProperty LineColorProperty =
            BindableProperty.CreateAttached("LineColor", typeof(Color), typeof(EditorExtensions), Color.Default);

        public static readonly BindableProperty HorizontalTextAlignmentProperty =
            BindableProperty.CreateAttached("HorizontalTextAlignment", typeof(TextAlignment), typeof(EditorExtensions), TextAlignment.Start);

        /// <summary>
        /// This getter is not an extension method, so the call editor.GetPlaceholder() resolves to
        /// PickerExtensions.GetPlaceholder and reads the picker's property instead. Call
        /// EditorExtensions.GetPlaceholder(editor) to read this one.
        /// </summary>
        public static string GetPlaceholder(BindableObject view) => (string)view.GetValue(PlaceholderProperty);

        public static void SetPlaceholder(BindableObject view, string value) => view.SetValue(PlaceholderProperty, value);

        public static Color GetPlaceholderColor(BindableObject view) => (Color)view.GetValue(PlaceholderColorProperty);

        public static void SetPlaceholderColor(BindableObject view, Color value) => view.SetValue(PlaceholderColorProperty, value);

        /// <summary>
        /// The same resolution applies here: editor.GetMaxLength() binds to
        /// EntryExtensions.GetMaxLength and returns the entry's value, which is 0 unless set there.
        /// </summary>
        public static int GetMaxLength(BindableObject view) => (int)view.GetValue(MaxLengthProperty);

        public static void SetMaxLength(BindableObject view, int value) => view.SetValue(MaxLengthProperty, value);

        public static ReturnKeyEnum GetReturnKeyType(BindableObject view) => (ReturnKeyEnum)view.GetValue(ReturnKeyTypeProperty);

        public static void SetReturnKeyType(BindableObject view, ReturnKeyEnum value) => view.SetValue(ReturnKeyTypeProperty, value);

        public static Thickness GetEditorPadding(BindableObject view) => (Thickness)view.GetValue(EditorPaddingProperty);

        public static void SetEditorPadding(BindableObject view, Thickness value) => view.SetValue(EditorPaddingProperty, value);

        public static bool GetCapitalizeWords(BindableObject view) => (bool)view.GetValue(CapitalizeWordsProperty);

        public static void SetCapitalizeWords(BindableObject view, bool value) => view.SetValue(CapitalizeWordsProperty, value);

        public static bool GetIsNoBorderStyle(BindableObject view) => (bool)view.GetValue(IsNoBorderStyleProperty);

        public static void SetIsNoBorderStyle(BindableObject view, bool value) => view.SetValue(IsNoBorderStyleProperty, value);

        public static Color GetLineColor(BindableObject view) => (Color)view.GetValue(LineColorProperty);

        public static void SetLineColor(BindableObject view, Color value) => view.SetValue(LineColorProperty, value);

        public static TextAlignment GetHorizontalTextAlignment(BindableObject view) => (TextAlignment)view.GetValue(HorizontalTextAlignmentProperty);

        public static void SetHorizontalTextAlignment(BindableObject view, TextAlignment value) => view.SetValue(HorizontalTextAlignmentProperty, value);
    }
}
