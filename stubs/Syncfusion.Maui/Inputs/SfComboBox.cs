// Stand-in for Syncfusion.Maui.Inputs' SfComboBox: a list to choose from, raising SelectionChanged when
// SelectedItem changes; Text shows the TextMemberPath (else DisplayMemberPath) value of the selection.
using System.Collections;
using System.Collections.Generic;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.Inputs
{
    public class SelectionChangedEventArgs : System.EventArgs
    {
        public SelectionChangedEventArgs(IList<object> added, IList<object> removed)
        {
            AddedItems = added;
            RemovedItems = removed;
        }

        public IList<object> AddedItems { get; }
        public IList<object> RemovedItems { get; }
    }

    /// <summary>
    /// This stub shows no entry and no drop-down. SelectedItem changes only when code or a binding
    /// sets it, and only then do Text and SelectionChanged follow. In Syncfusion's control, the
    /// user's pick sets SelectedItem and typing sets Text.
    /// </summary>
    public class SfComboBox : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(SfComboBox), null);
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(SfComboBox), null, BindingMode.TwoWay, propertyChanged: OnSelectedItemChanged);
        public static readonly BindableProperty DisplayMemberPathProperty = BindableProperty.Create(nameof(DisplayMemberPath), typeof(string), typeof(SfComboBox), null);
        public static readonly BindableProperty TextMemberPathProperty = BindableProperty.Create(nameof(TextMemberPath), typeof(string), typeof(SfComboBox), null);
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(SfComboBox), null);
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(SfComboBox), null);
        public static readonly BindableProperty PlaceholderColorProperty = BindableProperty.Create(nameof(PlaceholderColor), typeof(Color), typeof(SfComboBox), null);
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(SfComboBox), null);
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(SfComboBox), 14d);
        public static readonly BindableProperty StrokeProperty = BindableProperty.Create(nameof(Stroke), typeof(Brush), typeof(SfComboBox), null);
        public static readonly BindableProperty DropDownIconColorProperty = BindableProperty.Create(nameof(DropDownIconColor), typeof(Color), typeof(SfComboBox), null);

        public event System.EventHandler<SelectionChangedEventArgs> SelectionChanged;

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public string DisplayMemberPath { get => (string)GetValue(DisplayMemberPathProperty); set => SetValue(DisplayMemberPathProperty, value); }
        public string TextMemberPath { get => (string)GetValue(TextMemberPathProperty); set => SetValue(TextMemberPathProperty, value); }
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public string Placeholder { get => (string)GetValue(PlaceholderProperty); set => SetValue(PlaceholderProperty, value); }
        public Color PlaceholderColor { get => (Color)GetValue(PlaceholderColorProperty); set => SetValue(PlaceholderColorProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public Brush Stroke { get => (Brush)GetValue(StrokeProperty); set => SetValue(StrokeProperty, value); }
        public Color DropDownIconColor { get => (Color)GetValue(DropDownIconColorProperty); set => SetValue(DropDownIconColorProperty, value); }

        private static void OnSelectedItemChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var comboBox = (SfComboBox)bindable;
            var path = comboBox.TextMemberPath ?? comboBox.DisplayMemberPath;
            comboBox.Text = newValue == null ? null
                : path == null ? newValue.ToString()
                : newValue.GetType().GetProperty(path)?.GetValue(newValue)?.ToString();
            comboBox.SelectionChanged?.Invoke(comboBox, new SelectionChangedEventArgs(
                newValue == null ? new List<object>() : new List<object> { newValue },
                oldValue == null ? new List<object>() : new List<object> { oldValue }));
        }
    }
}
