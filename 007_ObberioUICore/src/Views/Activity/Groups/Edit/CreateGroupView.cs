/*
 * Builds the create-group screen entirely in code: a header, a member list, a group-type picker,
 * privacy and leaderboard switches, and a paid-access section. Each part is bound by property name
 * to the view's BindingContext. Most inputs share a reversed IsBusy binding, so they lock while
 * work is running. Styles and colours come through FindResource, which checks the page's own
 * dictionary before the application's.
 */
using Obberio.UI.Core.Controls;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Views.Activity.Groups.Templates;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using AppResources = Obberio.UI.Core.Resx.Resources;

namespace Obberio.UI.Core.Views.Activity.Groups.Edit
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreateGroupView : BaseBottomButtonView
    {
        public CreateGroupView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resources is replaced with a dictionary holding only the two templates, so every style
        /// and colour key below resolves from the application dictionary.
        /// </summary>
        private void InitializeComponent()
        {
            var separatorTemplate = new DataTemplate(CreateSeparator);
            var itemTemplate = new DataTemplate(CreateGroupMember);

            Resources = new ResourceDictionary
            {
                { "SeparatorTemplate", separatorTemplate },
                { "ItemTemplate", itemTemplate }
            };

            SetValue(BaseView.iOSOnKeyboardResizeViewProperty, true);
            SetValue(BottomButtonTextProperty, AppResources.CreateGroupView_StartGroup);
            SetBinding(BottomButtonCommandProperty, new Binding("BottomButtonCommand"));
            SetBinding(BottomButtonIsBusyProperty, new Binding("BottomButtonIsBusy"));
            SetBinding(BottomButtonIsVisibleProperty, new Binding("BottomButtonIsVisible"));
            BackgroundColor = FindResource<Color>("BackgroundColor");

            var content = new StackLayout
            {
                Spacing = 0,
                BackgroundColor = FindResource<Color>("BackgroundColor")
            };

            content.Children.Add(new GroupEditHeaderTemplate());

            content.Children.Add(CreateSeparator(new Thickness(20, 40, 20, 11)));

            content.Children.Add(new Label
            {
                Margin = new Thickness(20, 0, 0, 0),
                Style = FindResource<Style>("Heading2Style"),
                HorizontalOptions = LayoutOptions.Start,
                VerticalTextAlignment = TextAlignment.Center,
                Text = AppResources.CreateGroupView_Members
            });

            var members = new Repeater
            {
                ItemTemplate = itemTemplate,
                SeparatorTemplate = separatorTemplate
            };
            members.SetBinding(Repeater.ItemsSourceProperty, new Binding("Members"));
            content.Children.Add(members);

            content.Children.Add(CreateSeparator(new Thickness(20, 40, 20, 11)));

            content.Children.Add(new Label
            {
                Text = AppResources.ViewGroupAsNonMemberView_GroupType,
                Margin = new Thickness(20, 0, 20, 0),
                Style = FindResource<Style>("Heading2Style")
            });

            var groupTypePicker = new BindablePicker
            {
                Style = FindResource<Style>("BindablePickerWithLabelStyle"),
                Margin = new Thickness(20, 10, 25, 0),
                Title = AppResources.CreateGroupView_SelectGroupType
            };
            groupTypePicker.SetValue(PickerExtensions.HorizontalTextAlignmentProperty, TextAlignment.Start);
            Grid.SetRow(groupTypePicker, 6);
            Grid.SetColumn(groupTypePicker, 0);
            Grid.SetColumnSpan(groupTypePicker, 2);
            groupTypePicker.SetValue(BindablePicker.ImageProperty, "icon_arrow_down");
            groupTypePicker.SetBinding(BindablePicker.ItemsSourceProperty, new Binding("GroupTypes"));
            groupTypePicker.SetBinding(BindablePicker.SelectedItemProperty, new Binding("SelectedGroupType"));
            groupTypePicker.SetBinding(IsEnabledProperty, CreateNotBusyBinding());
            content.Children.Add(groupTypePicker);

            var restrictionGrid = new Grid
            {
                Margin = new Thickness(20, 0, 0, 0)
            };
            restrictionGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(30) });
            restrictionGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            restrictionGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var restrictionLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                Style = FindResource<Style>("LabelRegularFontWithPointThreeSpacing"),
                FontSize = 15,
                TextColor = FindResource<Color>("CaptionColor"),
                LineBreakMode = LineBreakMode.WordWrap,
                VerticalTextAlignment = TextAlignment.Center
            };
            restrictionLabel.SetBinding(Label.TextProperty, new Binding("GroupRestrictionDescription"));
            restrictionGrid.Children.Add(restrictionLabel);
            content.Children.Add(restrictionGrid);

            content.Children.Add(CreateSeparator(new Thickness(20, 40, 20, 11)));

            var settings = new StackLayout();

            settings.Children.Add(new Label
            {
                Margin = new Thickness(20, 0, 0, 0),
                Style = FindResource<Style>("Heading2Style"),
                HorizontalOptions = LayoutOptions.Start,
                VerticalTextAlignment = TextAlignment.Center,
                Text = AppResources.CreateGroupView_GroupSettings
            });

            settings.Children.Add(CreateSwitchRow(
                new Thickness(20, 14, 20, 14),
                AppResources.CreateGroupView_PrivateGroup,
                "IsDiscoverable", FindResource<IValueConverter>("BoolReverseConverter")));

            settings.Children.Add(CreateSeparator(new Thickness(20, 0, 0, 0)));

            settings.Children.Add(CreateSwitchRow(
                new Thickness(20, 14, 20, 17),
                AppResources.CreateGroupView_LeaderboardLabel,
                "HasLeaderboard"));

            content.Children.Add(settings);

            var paidSection = new StackLayout
            {
                IsVisible = false,
                Spacing = 0
            };

            paidSection.Children.Add(CreateSeparator(new Thickness(20, 0, 0, 4)));

            var chargeGrid = new Grid
            {
                Margin = new Thickness(20, 0, 20, 0),
                ColumnSpacing = 10
            };
            chargeGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(60) });
            chargeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            chargeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            chargeGrid.Children.Add(new Label
            {
                Text = AppResources.CreateGroupView_ChargeForAccessLabel,
                Style = FindResource<Style>("LabelRegularFontWithPointThreeSpacing"),
                FontSize = 17,
                TextColor = FindResource<Color>("ParagraphColor"),
                LineBreakMode = LineBreakMode.WordWrap,
                VerticalTextAlignment = TextAlignment.Center
            });

            var paidSwitch = new Switch
            {
                Scale = 1.1,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(paidSwitch, 1);
            paidSwitch.SetBinding(Switch.IsToggledProperty, new Binding("IsPaid"));
            paidSwitch.SetBinding(IsEnabledProperty, CreateNotBusyBinding());
            chargeGrid.Children.Add(paidSwitch);
            paidSection.Children.Add(chargeGrid);

            paidSection.Children.Add(CreateSeparator(new Thickness(20, 0, 0, 4)));

            var subscriptionTypeLayout = new StackLayout
            {
                Margin = new Thickness(20)
            };

            var subscriptionTypePicker = new BindablePicker
            {
                Style = FindResource<Style>("BindablePickerWithLabelStyle"),
                Title = AppResources.SubscriptionType_PickerTitle
            };
            subscriptionTypePicker.SetBinding(IsVisibleProperty, new Binding("IsPaid"));
            subscriptionTypePicker.SetValue(BindablePicker.ImageProperty, "icon_arrow_down");
            subscriptionTypePicker.SetBinding(BindablePicker.ItemsSourceProperty, new Binding("SubscriptionTypes"));
            subscriptionTypePicker.SetBinding(BindablePicker.SelectedItemProperty, new Binding("SelectedSubscriptionType"));
            subscriptionTypePicker.SetBinding(IsEnabledProperty, CreateNotBusyBinding());
            subscriptionTypePicker.SetValue(PickerExtensions.HorizontalTextAlignmentProperty, TextAlignment.Start);
            subscriptionTypeLayout.Children.Add(subscriptionTypePicker);

            var subscriptionTypeDescription = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                Style = FindResource<Style>("TextStyle"),
                TextColor = FindResource<Color>("CaptionColor"),
                VerticalTextAlignment = TextAlignment.Center
            };
            subscriptionTypeDescription.SetBinding(Label.TextProperty, new Binding("SubscriptionTypeDescription"));
            subscriptionTypeLayout.Children.Add(subscriptionTypeDescription);
            paidSection.Children.Add(subscriptionTypeLayout);

            var costGrid = new Grid
            {
                Margin = new Thickness(20, 0, 20, 0),
                ColumnSpacing = 10
            };
            costGrid.SetBinding(IsVisibleProperty, new Binding("IsPaid"));
            costGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(60) });
            costGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            costGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var costLabel = new Label
            {
                Text = AppResources.SubscriptionCost,
                Style = FindResource<Style>("LabelRegularFontWithPointThreeSpacing"),
                FontSize = 17,
                TextColor = FindResource<Color>("ParagraphColor"),
                LineBreakMode = LineBreakMode.WordWrap,
                VerticalTextAlignment = TextAlignment.Center
            };
            Grid.SetRow(costLabel, 0);
            costGrid.Children.Add(costLabel);

            var chargeEntry = new Entry
            {
                Style = FindResource<Style>("NoBorderEntryStyle"),
                FontSize = 17,
                Placeholder = "0.00",
                PlaceholderColor = FindResource<Color>("CaptionColor"),
                TextColor = FindResource<Color>("PrimaryColor"),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End,
                HorizontalTextAlignment = TextAlignment.End,
                WidthRequest = 70,
                Keyboard = Keyboard.Numeric
            };
            chargeEntry.SetBinding(Entry.TextProperty, new Binding("SelectedCharge"));
            Grid.SetRow(chargeEntry, 0);
            Grid.SetColumn(chargeEntry, 1);
            chargeEntry.SetBinding(IsEnabledProperty, CreateNotBusyBinding());
            costGrid.Children.Add(chargeEntry);

            var termsLabel = new Label
            {
                Text = AppResources.CreateGroupView_SubscriptionTermsLabel,
                Style = FindResource<Style>("LabelRegularFontWithPointThreeSpacing"),
                TextColor = FindResource<Color>("CaptionColor"),
                FontSize = 16
            };
            Grid.SetRow(termsLabel, 1);
            Grid.SetColumnSpan(termsLabel, 2);
            costGrid.Children.Add(termsLabel);
            paidSection.Children.Add(costGrid);

            content.Children.Add(paidSection);

            Content = content;
        }

        /// <summary>
        /// The optional converter maps the bound value onto the switch; the private-group row
        /// passes BoolReverseConverter, so it is on when IsDiscoverable is false.
        /// </summary>
        private Grid CreateSwitchRow(Thickness margin, string text, string toggledPath, IValueConverter converter = null)
        {
            var grid = new Grid
            {
                Margin = margin
            };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var label = new Label
            {
                Text = text,
                Style = FindResource<Style>("LabelRegularFontWithPointThreeSpacing"),
                HorizontalOptions = LayoutOptions.Start,
                FontSize = 17,
                TextColor = FindResource<Color>("ParagraphColor"),
                LineBreakMode = LineBreakMode.NoWrap,
                VerticalTextAlignment = TextAlignment.Center
            };
            Grid.SetColumn(label, 0);
            grid.Children.Add(label);

            var toggle = new Switch
            {
                Scale = 1.1,
                HorizontalOptions = LayoutOptions.End
            };
            Grid.SetColumn(toggle, 1);
            toggle.SetBinding(Switch.IsToggledProperty, new Binding(toggledPath, converter: converter));
            toggle.SetBinding(IsEnabledProperty, CreateNotBusyBinding());
            grid.Children.Add(toggle);

            return grid;
        }

        private BoxView CreateSeparator(Thickness margin)
        {
            return new BoxView
            {
                Margin = margin,
                Style = FindResource<Style>("SeparatorStyle")
            };
        }

        private Binding CreateNotBusyBinding()
        {
            return new Binding("IsBusy", converter: FindResource<IValueConverter>("BoolReverseConverter"));
        }

        /// <summary>
        /// The cast throws if the stored value is not a T.
        /// </summary>
        private T FindResource<T>(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return (T)value;
            }

            return (T)Application.Current.Resources[key];
        }
    }
}
