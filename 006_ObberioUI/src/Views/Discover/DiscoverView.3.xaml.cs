/*
 * Builds, in code, the view for one group of discover items: a header row with a title and a "view
 * all" label, followed by a stack that lists the group's items. The group object is the binding
 * context, so it must expose ItemType and be enumerable. FindStaticResource supplies colours and
 * the title converter, checking the view's resources before the application's.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Obberio.UI.Resources.Localization;

namespace Obberio.UI.Views.Discover;

public partial class DiscoverView : BaseView
{
    private VerticalStackLayout CreateDiscoverGroupView()
    {
        var groupLayout = new VerticalStackLayout
        {
            VerticalOptions = LayoutOptions.Fill,
            HorizontalOptions = LayoutOptions.Fill
        };

        var headerLayout = new HorizontalStackLayout
        {
            HeightRequest = 50,
            BackgroundColor = Colors.Transparent,
            Margin = new Thickness(5, 10, 0, 10),
            VerticalOptions = LayoutOptions.Center,
            HorizontalOptions = LayoutOptions.Fill
        };

        var titleLabel = new Label
        {
            LineBreakMode = LineBreakMode.NoWrap,
            Margin = new Thickness(5, 0, 20, 0),
            FontAttributes = FontAttributes.Bold,
            HorizontalTextAlignment = TextAlignment.Start,
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.Center,
            VerticalTextAlignment = TextAlignment.Center,
            FontSize = 20
        };
        titleLabel.SetValue(Label.TextColorProperty, FindStaticResource("PrimaryTextColor"));
        // If the ResourceConverter key is found in neither dictionary, the as-cast yields a null
        // converter and the title shows ItemType unconverted.
        titleLabel.SetBinding(Label.TextProperty, new Binding(
            nameof(GroupedDiscoverItemViewModel.ItemType),
            converter: FindStaticResource("ResourceConverter") as IValueConverter,
            converterParameter: "DiscoverTitle_"));
        headerLayout.Children.Add(titleLabel);

        var viewAllLabel = new Label
        {
            Margin = new Thickness(0, 3, 0, 0),
            HorizontalOptions = LayoutOptions.End,
            HorizontalTextAlignment = TextAlignment.End,
            VerticalTextAlignment = TextAlignment.Center,
            VerticalOptions = LayoutOptions.Center,
            BackgroundColor = Colors.Transparent,
            Text = AppResources.SuggestedView_ViewAll,
            FontSize = 14
        };
        viewAllLabel.SetValue(Label.TextColorProperty, FindStaticResource("PrimaryColor"));

        var viewAllTap = new TapGestureRecognizer
        {
            NumberOfTapsRequired = 1
        };
        // The label's own binding context is the group, so the command is taken from the nearest
        // ancestor whose binding context is a DiscoverViewModel. The group's ItemType is passed as
        // its parameter.
        viewAllTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(
            "SeeAllCommand",
            source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(DiscoverViewModel))));
        viewAllTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding(nameof(GroupedDiscoverItemViewModel.ItemType)));
        viewAllLabel.GestureRecognizers.Add(viewAllTap);
        headerLayout.Children.Add(viewAllLabel);

        groupLayout.Children.Add(headerLayout);

        var itemsLayout = new VerticalStackLayout
        {
            HorizontalOptions = LayoutOptions.Fill,
            VerticalOptions = LayoutOptions.Fill
        };
        // The "." path binds ItemsSource to the group object itself, so each element of the group
        // becomes one row built by CreateDiscoverItemView.
        itemsLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("."));
        BindableLayout.SetItemTemplate(itemsLayout, new DataTemplate(CreateDiscoverItemView));
        groupLayout.Children.Add(itemsLayout);

        return groupLayout;
    }

    private object FindStaticResource(string key)
    {
        // A key defined on this view shadows the same key in application resources.
        if (Resources != null && Resources.TryGetValue(key, out var value))
        {
            return value;
        }

        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
        {
            return value;
        }

        // Returns null when neither dictionary has the key, so callers receive null rather than an
        // exception.
        return null;
    }
}
