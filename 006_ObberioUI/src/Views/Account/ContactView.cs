/*
 * Builds the account contact page in code as a twelve-row grid: row 0 holds the menu buttons, rows
 * 1 to 10 hold support contact labels, and the star-sized row 11 pushes the footer to the bottom.
 * Most contact texts and tap targets come from binding the context's CountryCode through a
 * CultureInfoResourceConverter, with a resource key as the converter parameter. Each contact label
 * is hidden by a trigger when its URI string is empty. The helper methods fetch styles and colours
 * through FindResource, so the page's own resources must be added before any lookups run.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Storage;
using Obberio.Infrastructure.Extensions;
using Obberio.UI.Resources.Localization;
using Obberio.UI.ValueConverters;

namespace Obberio.UI.Views.Account;

public partial class ContactView : BaseView
{
    public ContactView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The converter and the SupportRegularLabel style go into the page's Resources first, so later
    /// FindResource calls for "SupportRegularLabel" resolve locally; the ten Auto rows shrink to
    /// nothing for hidden contact labels.
    /// </summary>
    private void InitializeComponent()
    {
        var cultureInfoResourceConverter = new CultureInfoResourceConverter();

        Resources = new ResourceDictionary();
        Resources.Add("CultureInfoResourceConverter", cultureInfoResourceConverter);

        var supportRegularLabel = new Style(typeof(Label));
        supportRegularLabel.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 15d });
        supportRegularLabel.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = FindResource("PrimaryTextColor") });
        supportRegularLabel.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Start });
        Resources.Add("SupportRegularLabel", supportRegularLabel);

        SetValue(VisualElement.BackgroundColorProperty, FindResource("PageBackgroundColor"));
        Title = AppResources.ContactView_Title;

        var grid = new Grid
        {
            Margin = new Thickness(0),
            Padding = new Thickness(0),
            HorizontalOptions = LayoutOptions.Fill,
            VerticalOptions = LayoutOptions.Fill,
            RowDefinitions =
            {
                new RowDefinition(new GridLength(110)),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star)
            }
        };
        grid.SetValue(VisualElement.BackgroundColorProperty, FindResource("PageBackgroundColor"));

        // Menu links
        var menu = new VerticalStackLayout { Margin = new Thickness(20, 0, 20, 0) };
        Grid.SetRow(menu, 0);

        var legalsButton = CreateMenuButton(AppResources.AccountProfileView_LegalsButton);
        legalsButton.SetBinding(Button.CommandProperty, new Binding("LegalsCommand"));
        menu.Children.Add(legalsButton);
        menu.Children.Add(CreateSeparator());

        var userGuideButton = CreateMenuButton(AppResources.AccountProfileView_UserGuideButton);
        userGuideButton.SetBinding(Button.CommandProperty, new Binding("UriCommand"));
        userGuideButton.CommandParameter = AppResources.AccountProfileView_UserGuideUrl;
        menu.Children.Add(userGuideButton);
        menu.Children.Add(CreateSeparator());

        grid.Children.Add(menu);

        // First support contact
        var supportInfo1 = CreateSupportLabel(1, new Thickness(20, 45, 20, 0));
        supportInfo1.Triggers.Add(CreateHideWhenEmptyTrigger(AppResources.ContactView_SupportInfoUri1));

        var title1Span = new Span();
        title1Span.SetBinding(Span.TextProperty, CreateCountryCodeBinding(cultureInfoResourceConverter, "ContactView_SupportInfoTitle1"));
        var detail1Span = CreateLinkSpan();
        detail1Span.SetBinding(Span.TextProperty, CreateCountryCodeBinding(cultureInfoResourceConverter, "ContactView_SupportInfoDetail1"));
        supportInfo1.FormattedText = new FormattedString { Spans = { title1Span, detail1Span } };

        var supportInfo1Tap = CreateUriTapGesture();
        supportInfo1Tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, CreateCountryCodeBinding(cultureInfoResourceConverter, "ContactView_SupportInfoUri1"));
        supportInfo1.GestureRecognizers.Add(supportInfo1Tap);
        grid.Children.Add(supportInfo1);

        // Second support contact
        grid.Children.Add(CreateTitleLabel(2, AppResources.ContactView_SupportInfoTitle2));
        grid.Children.Add(CreateBoundLinkLabel(3, AppResources.ContactView_SupportInfoUri2, AppResources.Global_ObberioTradingLimited,
            cultureInfoResourceConverter, "ContactView_SupportInfoDetail2", "ContactView_SupportInfoUri2"));
        grid.Children.Add(CreateBoundLinkLabel(4, AppResources.ContactView_SupportInfoUri2_WhiteLabel, AppResources.Broker_WhiteLabelReference,
            cultureInfoResourceConverter, "ContactView_SupportInfoDetail2_WhiteLabel", "ContactView_SupportInfoUri2_WhiteLabel"));

        // Third support contact
        var title3 = CreateTitleLabel(5, AppResources.ContactView_SupportInfoTitle3);
        var hideTitle3 = new MultiTrigger(typeof(Label));
        hideTitle3.Conditions.Add(new BindingCondition
        {
            Binding = new Binding(".", source: AppResources.ContactView_SupportInfoUri3),
            Value = string.Empty
        });
        hideTitle3.Conditions.Add(new BindingCondition
        {
            Binding = new Binding(".", source: AppResources.ContactView_SupportInfoUri3_WhiteLabel),
            Value = string.Empty
        });
        hideTitle3.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
        title3.Triggers.Add(hideTitle3);
        grid.Children.Add(title3);

        grid.Children.Add(CreateBoundLinkLabel(6, AppResources.ContactView_SupportInfoUri3, AppResources.Global_ObberioTradingLimited,
            cultureInfoResourceConverter, "ContactView_SupportInfoDetail3", "ContactView_SupportInfoUri3"));
        grid.Children.Add(CreateStaticLinkLabel(7, AppResources.ContactView_SupportInfoUri3_WhiteLabel, AppResources.ContactView_SupportInfoDetail3_WhiteLabel));

        // Fourth support contact
        grid.Children.Add(CreateTitleLabel(8, AppResources.ContactView_SupportInfoTitle4));
        grid.Children.Add(CreateBoundLinkLabel(9, AppResources.ContactView_SupportInfoUri4, AppResources.Global_ObberioTradingLimited,
            cultureInfoResourceConverter, "ContactView_SupportInfoDetail4", "ContactView_SupportInfoUri4"));
        grid.Children.Add(CreateStaticLinkLabel(10, AppResources.ContactView_SupportInfoUri4_WhiteLabel, AppResources.ContactView_SupportInfoDetail4_WhiteLabel));

        // Footer with broker reference and app version
        var footer = new StackLayout
        {
            Margin = new Thickness(20, 0, 20, 10),
            Spacing = 0,
            VerticalOptions = LayoutOptions.End,
            HorizontalOptions = LayoutOptions.Center
        };
        Grid.SetRow(footer, 11);

        var brokerLabel = new Label
        {
            VerticalOptions = LayoutOptions.End,
            HorizontalOptions = LayoutOptions.Center,
            FontSize = 10,
            FontAttributes = FontAttributes.Bold,
            Text = AppResources.Broker_WhiteLabelReference
        };
        brokerLabel.SetValue(Label.TextColorProperty, FindResource("TertiaryTextColor"));
        brokerLabel.SetValue(VisualElement.StyleProperty, FindResource("SupportRegularLabel"));
        footer.Children.Add(brokerLabel);

        var versionLabel = new Label { FontSize = 10 };
        versionLabel.SetValue(Label.TextColorProperty, FindResource("TertiaryTextColor"));
        versionLabel.SetValue(VisualElement.StyleProperty, FindResource("SupportRegularLabel"));

        var versionSpan = new Span();
        versionSpan.SetBinding(Span.TextProperty, new Binding("Version", stringFormat: AppResources.AppVersion));
        var buildSpan = new Span();
        buildSpan.SetBinding(Span.TextProperty, new Binding("Build", stringFormat: AppResources.AppBuild));
        versionLabel.FormattedText = new FormattedString { Spans = { versionSpan, buildSpan } };
        footer.Children.Add(versionLabel);

        grid.Children.Add(footer);

        Content = grid;
    }

    /// <summary>
    /// Searches the page's resources first, then the application's, and returns null when neither
    /// has the key or there is no current application.
    /// </summary>
    private object FindResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
            return value;

        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;

        return null;
    }

    private Button CreateMenuButton(string text)
    {
        var button = new Button
        {
            BorderColor = Colors.Transparent,
            BorderWidth = 0,
            HeightRequest = 55,
            Text = text,
            HorizontalOptions = LayoutOptions.Start,
            Margin = new Thickness(0),
            Padding = new Thickness(0),
            FontSize = 16,
            BackgroundColor = Colors.Transparent
        };
        button.SetValue(Button.TextColorProperty, FindResource("PrimaryTextColor"));
        return button;
    }

    private BoxView CreateSeparator()
    {
        var separator = new BoxView { Margin = new Thickness(0) };
        separator.SetValue(VisualElement.StyleProperty, FindResource("SeparatorStyle"));
        return separator;
    }

    /// <summary>
    /// Places the label in the given grid row and applies SupportRegularLabel; the margin is chosen
    /// by each caller, for example a top margin of 25 for titles and 0 for link lines.
    /// </summary>
    private Label CreateSupportLabel(int row, Thickness margin)
    {
        var label = new Label { Margin = margin };
        Grid.SetRow(label, row);
        label.SetValue(VisualElement.StyleProperty, FindResource("SupportRegularLabel"));
        return label;
    }

    private Label CreateTitleLabel(int row, string text)
    {
        var label = CreateSupportLabel(row, new Thickness(20, 25, 20, 0));
        label.Text = text;
        return label;
    }

    /// <summary>
    /// Visibility depends on the fixed visibilityUri string, while the shown detail and the tapped
    /// URI are resolved from CountryCode using detailKey and uriKey; for row 3 the text reads as
    /// the prefix, a space, then the underlined detail.
    /// </summary>
    private Label CreateBoundLinkLabel(int row, string visibilityUri, string prefix, IValueConverter converter, string detailKey, string uriKey)
    {
        var label = CreateSupportLabel(row, new Thickness(20, 0, 20, 0));
        label.Triggers.Add(CreateHideWhenEmptyTrigger(visibilityUri));

        var detailSpan = CreateLinkSpan();
        detailSpan.SetBinding(Span.TextProperty, CreateCountryCodeBinding(converter, detailKey));
        label.FormattedText = new FormattedString
        {
            Spans = { new Span { Text = prefix }, new Span { Text = " " }, detailSpan }
        };

        var tap = CreateUriTapGesture();
        tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, CreateCountryCodeBinding(converter, uriKey));
        label.GestureRecognizers.Add(tap);
        return label;
    }

    /// <summary>
    /// Unlike CreateBoundLinkLabel, both the detail text and the tap parameter are fixed strings,
    /// and the prefix is always the broker reference.
    /// </summary>
    private Label CreateStaticLinkLabel(int row, string uri, string detail)
    {
        var label = CreateSupportLabel(row, new Thickness(20, 0, 20, 0));
        label.Triggers.Add(CreateHideWhenEmptyTrigger(uri));

        var detailSpan = CreateLinkSpan();
        detailSpan.Text = detail;
        label.FormattedText = new FormattedString
        {
            Spans = { new Span { Text = AppResources.Broker_WhiteLabelReference }, new Span { Text = " " }, detailSpan }
        };

        var tap = CreateUriTapGesture();
        tap.CommandParameter = uri;
        label.GestureRecognizers.Add(tap);
        return label;
    }

    private Span CreateLinkSpan()
    {
        var span = new Span { TextDecorations = TextDecorations.Underline };
        span.SetValue(Span.TextColorProperty, FindResource("PrimaryColor"));
        return span;
    }

    /// <summary>
    /// Binding to a constant source with path "." compares the string itself against string.Empty.
    /// </summary>
    private static DataTrigger CreateHideWhenEmptyTrigger(string uri)
    {
        var trigger = new DataTrigger(typeof(Label))
        {
            Binding = new Binding(".", source: uri),
            Value = string.Empty
        };
        trigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
        return trigger;
    }

    /// <summary>
    /// The converter receives the resource key as its parameter, which lets one converter instance
    /// serve every contact field.
    /// </summary>
    private static Binding CreateCountryCodeBinding(IValueConverter converter, string resourceKey) =>
        new Binding("CountryCode", converter: converter, converterParameter: resourceKey);

    /// <summary>
    /// Only the command is bound, one way, to UriCommand on the binding context; each caller
    /// supplies the URI as the command parameter.
    /// </summary>
    private static TapGestureRecognizer CreateUriTapGesture()
    {
        var tap = new TapGestureRecognizer();
        tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("UriCommand", BindingMode.OneWay));
        return tap;
    }
}
