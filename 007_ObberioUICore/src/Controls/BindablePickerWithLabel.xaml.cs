/*
 * Grid-based control with three bindable properties: an item collection, a selected item and a
 * label text. Its layout comes from the XAML markup loaded by the constructor. Each setter returns
 * early on an unchanged value, otherwise stores it and raises PropertyChanged under the property's
 * own name.
 */
using Obberio.UI.Core.Extensions;
using Xamarin.Forms;

namespace Obberio.UI.Core.Controls
{
	public partial class BindablePickerWithLabel : Grid
	{
		public static readonly BindableProperty ItemsSourceProperty =
			BindableProperty.Create(nameof(ItemsSource), typeof(System.Collections.IEnumerable), typeof(BindablePickerWithLabel));

		public System.Collections.IEnumerable ItemsSource
		{
			get => (System.Collections.IEnumerable)GetValue(ItemsSourceProperty);
			set
			{
				// Equals treats two nulls as equal, so assigning null again raises no
				// notification.
				if (Equals(ItemsSource, value))
					return;
				SetValue(ItemsSourceProperty, value);
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Binds TwoWay by default, so a selection made in the control flows back to the bound
		/// source.
		/// </summary>
		public static readonly BindableProperty SelectedItemProperty =
			BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(BindablePickerWithLabel), null, BindingMode.TwoWay);

		public object SelectedItem
		{
			get => GetValue(SelectedItemProperty);
			set
			{
				if (Equals(SelectedItem, value))
					return;
				SetValue(SelectedItemProperty, value);
				OnPropertyChanged();
			}
		}

		public static readonly BindableProperty LabelProperty =
			BindableProperty.Create(nameof(Label), typeof(string), typeof(BindablePickerWithLabel));

		public string Label
		{
			get => (string)GetValue(LabelProperty);
			set
			{
				// Ordinal comparison, so a value differing only in case counts as a change.
				if (string.Equals(Label, value, System.StringComparison.Ordinal))
					return;
				SetValue(LabelProperty, value);
				OnPropertyChanged();
			}
		}

		public BindablePickerWithLabel()
		{
			// Builds the child views from the markup; code touching them must run after this.
			InitializeComponent();
		}
	}
}
