/*
 * A Picker that binds item text and a selected value by property name. Setting DisplayMemberPath
 * replaces ItemDisplayBinding with a binding on that path. UpdateSelectedValue runs on every
 * selection change and whenever SelectedValuePath changes; it reads the named property of
 * SelectedItem by reflection into SelectedValue. SelectedValue is OneWayToSource, so it only
 * pushes out to its bound source, and setting it does not select an item.
 */
using System.Reflection;
using Xamarin.Forms;

namespace Obberio.UI.Core.Controls
{
    /// <summary>
    /// A Picker whose items show the DisplayMemberPath property of each bound item, and whose
    /// SelectedValue is the SelectedValuePath property of the selected item (null without a path). Image names the
    /// drop-down icon the platform renderer draws.
    /// </summary>
    public class BindablePicker : Picker
    {
        public static readonly BindableProperty ImageProperty =
            BindableProperty.Create(nameof(Image), typeof(string), typeof(BindablePicker), null);

        /// <summary>
        /// A null path clears ItemDisplayBinding, so the Picker falls back to its default text for
        /// each item.
        /// </summary>
        public static readonly BindableProperty DisplayMemberPathProperty =
            BindableProperty.Create(nameof(DisplayMemberPath), typeof(string), typeof(BindablePicker), null,
                propertyChanged: (bindable, oldValue, newValue) =>
                    ((BindablePicker)bindable).ItemDisplayBinding = newValue == null ? null : new Binding((string)newValue));

        public static readonly BindableProperty SelectedValuePathProperty =
            BindableProperty.Create(nameof(SelectedValuePath), typeof(string), typeof(BindablePicker), null,
                propertyChanged: (bindable, oldValue, newValue) => ((BindablePicker)bindable).UpdateSelectedValue());

        public static readonly BindableProperty SelectedValueProperty =
            BindableProperty.Create(nameof(SelectedValue), typeof(object), typeof(BindablePicker), null, BindingMode.OneWayToSource);

        public BindablePicker()
        {
            SelectedIndexChanged += (sender, e) => UpdateSelectedValue();
        }

        public string Image
        {
            get => (string)GetValue(ImageProperty);
            set => SetValue(ImageProperty, value);
        }

        public string DisplayMemberPath
        {
            get => (string)GetValue(DisplayMemberPathProperty);
            set => SetValue(DisplayMemberPathProperty, value);
        }

        public string SelectedValuePath
        {
            get => (string)GetValue(SelectedValuePathProperty);
            set => SetValue(SelectedValuePathProperty, value);
        }

        public object SelectedValue
        {
            get => GetValue(SelectedValueProperty);
            set => SetValue(SelectedValueProperty, value);
        }

        private void UpdateSelectedValue()
        {
            var item = SelectedItem;
            // The result is null when nothing is selected, when no path is set, or when the item's
            // runtime type has no public property of that name. For example, path Id on a selected
            // item whose Id is 5 gives 5.
            SelectedValue = item == null || string.IsNullOrEmpty(SelectedValuePath)
                ? null
                : item.GetType().GetRuntimeProperty(SelectedValuePath)?.GetValue(item);
        }
    }
}
