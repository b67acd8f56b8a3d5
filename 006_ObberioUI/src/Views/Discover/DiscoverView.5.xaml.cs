/*
 * Builds in code the row template for a list of strategies: a round 36-unit avatar showing the
 * initials of the strategy's name, with a name label beside it. When a strategy has a recorded
 * image update, the avatar shows an image instead. Tapping the avatar or the label runs
 * ShowCommand from the nearest ancestor DiscoverViewModel binding context, passing the row's
 * StrategyId. Colors and converters are looked up by key, first in the view's resources and then
 * in the application's.
 */
using CommunityToolkit.Maui.Views;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Obberio.UI.Views.Discover;

public partial class DiscoverView : BaseView
{
	private DataTemplate LoadDataTemplate()
	{
		return new DataTemplate(() =>
		{
			// Called once for each control, so the avatar and the label each get their own
			// recognizer, bound to the same command and parameter.
			TapGestureRecognizer CreateShowTap()
			{
				var tap = new TapGestureRecognizer();
				tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ShowCommand",
					source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(DiscoverViewModel))));
				tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding(nameof(StrategyItemViewModel.StrategyId)));
				return tap;
			}

			var avatarView = new AvatarView
			{
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.Center,
				Margin = new Thickness(0),
				WidthRequest = 36,
				HeightRequest = 36,
				CornerRadius = new CornerRadius(18),
				BorderWidth = 1,
				BackgroundColor = Colors.Transparent
			};
			avatarView.SetValue(AvatarView.TextColorProperty, GetResource("PrimaryTextColor"));
			avatarView.SetBinding(AvatarView.TextProperty, new Binding(nameof(StrategyItemViewModel.Name),
				converter: (IValueConverter)GetResource("StringToInitialsConverterKey")));
			avatarView.SetValue(AvatarView.BorderColorProperty, GetResource("PrimaryTextColor"));

			var imageBinding = new MultiBinding
			{
				Converter = (IMultiValueConverter)GetResource("StrategyImageConverterKey")
			};
			// LastImageUpdate is part of the multi-binding so that a new update value makes the
			// converter run again and pick up a fresh image.
			imageBinding.Bindings.Add(new Binding("StrategyId"));
			imageBinding.Bindings.Add(new Binding("LastImageUpdate"));

			// IsNullConverter turns LastImageUpdate into a boolean, which is compared with the
			// string "False". A non-null update therefore applies the image source and a corner
			// radius of 19.
			var imageTrigger = new DataTrigger(typeof(AvatarView))
			{
				Binding = new Binding("LastImageUpdate", BindingMode.OneWay, (IValueConverter)GetResource("IsNullConverter")),
				Value = "False"
			};
			imageTrigger.Setters.Add(new Setter { Property = AvatarView.ImageSourceProperty, Value = imageBinding });
			imageTrigger.Setters.Add(new Setter { Property = AvatarView.CornerRadiusProperty, Value = new CornerRadius(19) });
			avatarView.Triggers.Add(imageTrigger);

			avatarView.GestureRecognizers.Add(CreateShowTap());

			var nameLabel = new Label
			{
				Margin = new Thickness(10, 0, 0, 0),
				FontSize = 16,
				HorizontalTextAlignment = TextAlignment.Start,
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalOptions = LayoutOptions.Fill,
				VerticalOptions = LayoutOptions.Fill
			};
			nameLabel.SetBinding(Label.TextProperty, new Binding(nameof(StrategyItemViewModel.Name)));
			nameLabel.GestureRecognizers.Add(CreateShowTap());

			return new HorizontalStackLayout
			{
				Spacing = 0,
				HeightRequest = 40,
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Fill,
				Children = { avatarView, nameLabel }
			};
		});
	}

	/// <summary>
	/// Returns null if neither dictionary has the key. The casts in the template then pass that
	/// null on.
	/// </summary>
	private object GetResource(string key)
	{
		if (Resources.TryGetValue(key, out var value))
			return value;

		if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
			return value;

		return null;
	}
}
