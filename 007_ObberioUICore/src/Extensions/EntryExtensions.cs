/*
 * Attached bindable properties for an Entry, each held in a static field with a Get/Set pair that
 * stores the value on the view. The getters are extension methods on BindableObject, so
 * view.GetX() compiles for any bindable object, not only an Entry. The setters are plain static
 * methods, the form XAML's attached-property syntax calls. Because these share a namespace with
 * the editor and picker helpers, these extension getters also catch calls such as
 * editor.GetMaxLength() that have no extension overload of their own.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace Obberio.UI.Core.Extensions
{
    /// <summary>
    /// Attached properties that the platform entry renderer reads to style and restrict an Entry.
    /// </summary>
    public static class EntryExtensions
    {
        /// <summary>
        /// IsUnderlineStyle, IsNoBorderStyle and IsSquareBorderStyle are independent booleans.
        /// Nothing here stops more than one being true at once, so any precedence between them is
        /// up to the code that reads them.
        /// </summary>
        public static readonly BindableProperty IsUnderlineStyleProperty =
            BindableProperty.CreateAttached("IsUnderlineStyle", typeof(bool), typeof(EntryExtensions), false);

        public static readonly BindableProperty IsNoBorderStyleProperty =
            BindableProperty.CreateAttached("IsNoBorderStyle", typeof(bool), typeof(EntryExtensions), false);

        public static readonly BindableProperty UnderlineColorProperty =
            BindableProperty.CreateAttached("UnderlineColor", typeof(Color), typeof(EntryExtensions), Color.Default);

        /// <summary>
        /// Defaults to 0 and has no validation callback, so a negative value is stored as is.
        /// </summary>
        public static readonly BindableProperty MaxLengthProperty =
            BindableProperty.CreateAttached("MaxLength", typeof(int), typeof(EntryExtensions), 0);

        /// <summary>
        /// CapitalizeWords and CapitalizeLetters are independent flags, both false by default;
        /// setting one does not clear the other.
        /// </summary>
        public static readonly BindableProperty CapitalizeWordsProperty =
            BindableProperty.CreateAttached("CapitalizeWords", typeof(bool), typeof(EntryExtensions), false);

        public static readonly BindableProperty CapitalizeLettersProperty =
            BindableProperty.CreateAttached("CapitalizeLetters", typeof(bool), typeof(EntryExtensions), false);

        /// <summary>
        /// Setting this does not change Entry.Keyboard in this code, because no propertyChanged
        /// callback is attached.
        /// </summary>
        public static readonly BindableProperty NumericNoSignNoDecimalProperty =
            BindableProperty.CreateAttached("NumericNoSignNoDecimal", typeof(bool), typeof(EntryExtensions), false);

        public static readonly BindableProperty SelectAllOnFocusProperty =
            BindableProperty.CreateAttached("SelectAllOnFocus", typeof(bool), typeof(EntryExtensions), false);

        public static readonly BindableProperty IsSquareBorderStyleProperty =
            BindableProperty.CreateAttached("IsSquareBorderStyle", typeof(bool), typeof(EntryExtensions), false);

        public static readonly BindableProperty EntryPaddingProperty =
            BindableProperty.CreateAttached("EntryPadding", typeof(Thickness), typeof(EntryExtensions), default(Thickness));

        public static readonly BindableProperty ReturnKeyTypeProperty =
            BindableProperty.CreateAttached("ReturnKeyType", typeof(ReturnKeyEnum), typeof(EntryExtensions), ReturnKeyEnum.Default);

        /// <summary>
        /// Only the command is stored, and it stays null until set; nothing here executes it or
        /// checks CanExecute.
        /// </summary>
        public static readonly BindableProperty ReturnKeyCommandProperty =
            BindableProperty.CreateAttached("ReturnKeyCommand", typeof(ICommand), typeof(EntryExtensions), null);

        /// <summary>
        /// On a Picker, picker.GetIsUnderlineStyle() picks the more specific PickerExtensions
        /// overload that takes a Picker, so it reads the picker's property, not this one. On an
        /// Entry, only this overload applies.
        /// </summary>
        public static bool GetIsUnderlineStyle(this BindableObject view) => (bool)view.GetValue(IsUnderlineStyleProperty);

        public static void SetIsUnderlineStyle(BindableObject view, bool value) => view.SetValue(IsUnderlineStyleProperty, value);

        /// <summary>
        /// The same overload rule holds here: an Entry reads this property and a Picker reads
        /// PickerExtensions.IsNoBorderStyle. An Editor's extension-call form also lands here, since
        /// EditorExtensions.GetIsNoBorderStyle is not an extension.
        /// </summary>
        public static bool GetIsNoBorderStyle(this BindableObject view) => (bool)view.GetValue(IsNoBorderStyleProperty);

        public static void SetIsNoBorderStyle(BindableObject view, bool value) => view.SetValue(IsNoBorderStyleProperty, value);

        public static Color GetUnderlineColor(this BindableObject view) => (Color)view.GetValue(UnderlineColorProperty);

        public static void SetUnderlineColor(BindableObject view, Color value) => view.SetValue(UnderlineColorProperty, value);

        public static int GetMaxLength(this BindableObject view) => (int)view.GetValue(MaxLengthProperty);

        public static void SetMaxLength(BindableObject view, int value) => view.SetValue(MaxLengthProperty, value);

        public static bool GetCapitalizeWords(this BindableObject view) => (bool)view.GetValue(CapitalizeWordsProperty);

        public static void SetCapitalizeWords(BindableObject view, bool value) => view.SetValue(CapitalizeWordsProperty, value);

        public static bool GetCapitalizeLetters(this BindableObject view) => (bool)view.GetValue(CapitalizeLettersProperty);

        public static void SetCapitalizeLetters(BindableObject view, bool value) => view.SetValue(CapitalizeLettersProperty, value);

        public static bool GetNumericNoSignNoDecimal(this BindableObject view) => (bool)view.GetValue(NumericNoSignNoDecimalProperty);

        public static void SetNumericNoSignNoDecimal(BindableObject view, bool value) => view.SetValue(NumericNoSignNoDecimalProperty, value);

        public static bool GetSelectAllOnFocus(this BindableObject view) => (bool)view.GetValue(SelectAllOnFocusProperty);

        public static void SetSelectAllOnFocus(BindableObject view, bool value) => view.SetValue(SelectAllOnFocusProperty, value);

        public static bool GetIsSquareBorderStyle(this BindableObject view) => (bool)view.GetValue(IsSquareBorderStyleProperty);

        public static void SetIsSquareBorderStyle(BindableObject view, bool value) => view.SetValue(IsSquareBorderStyleProperty, value);

        public static Thickness GetEntryPadding(this BindableObject view) => (Thickness)view.GetValue(EntryPaddingProperty);

        public static void SetEntryPadding(BindableObject view, Thickness value) => view.SetValue(EntryPaddingProperty, value);

        /// <summary>
        /// editor.GetReturnKeyType() also resolves here and returns this entry property, not
        /// EditorExtensions.ReturnKeyType.
        /// </summary>
        public static ReturnKeyEnum GetReturnKeyType(this BindableObject view) => (ReturnKeyEnum)view.GetValue(ReturnKeyTypeProperty);

        public static void SetReturnKeyType(BindableObject view, ReturnKeyEnum value) => view.SetValue(ReturnKeyTypeProperty, value);

        public static ICommand GetReturnKeyCommand(this BindableObject view) => (ICommand)view.GetValue(ReturnKeyCommandProperty);

        public static void SetReturnKeyCommand(BindableObject view, ICommand value) => view.SetValue(ReturnKeyCommandProperty, value);
    }
}
