/*
 * Builds a four-row, three-column trade card in code, with caption rows above value rows bound to
 * the binding context. A shared decimal converter formats quantity and prices, and data triggers
 * pick caption text, status text and direction icon from TradeStatus and TradeDirection.
 */
using System;
using Obberio.Domain.Enums;
using Obberio.UI.Core.ValueConverters;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using AppResources = Obberio.UI.Core.Resx.Resources;

namespace Obberio.UI.Core.Views.Trade
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TradeItemView : Grid
    {
        private const string ConverterKey = "DecimalNullableToFormattedStringConverterKey";
        private const string LabelStyleKey = "LabelRegularFontWithPointThreeSpacing";
        private const string AccentColorKey = "PrimaryAccentColor";
        private const string TradeStatusPath = "TradeStatus";
        private const string TradeDirectionPath = "TradeDirection";

        private void InitializeComponent()
        {
            var converter = new DecimalNullableToFormattedStringConverter();
            Resources = new ResourceDictionary();
            Resources.Add(ConverterKey, converter);

            Padding = new Thickness(10);
            Margin = new Thickness(0);
            ColumnSpacing = 4;
            RowSpacing = 5;

            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            // Row 0: captions
            var stakeCaption = CreateLabel(12);
            stakeCaption.Opacity = 0.75;
            stakeCaption.Text = AppResources.UniversalTrade_Stake_Description;
            AddToGrid(stakeCaption, 0, 0);

            var entryCaption = CreateLabel(12);
            entryCaption.Opacity = 0.75;
            entryCaption.Text = AppResources.UniversalTrade_Entry_Description;
            AddToGrid(entryCaption, 0, 1);

            var priceCaption = CreateLabel(12);
            priceCaption.Opacity = 0.75;
            priceCaption.Triggers.Add(CreateTrigger(typeof(Label), TradeStatusPath, EnuTradeStatus.Open, Label.TextProperty, AppResources.UniversalTrade_LivePrice_Description));
            priceCaption.Triggers.Add(CreateTrigger(typeof(Label), TradeStatusPath, EnuTradeStatus.Closed, Label.TextProperty, AppResources.UniversalTrade_ExitPrice_Description));
            priceCaption.Triggers.Add(CreateTrigger(typeof(Label), TradeStatusPath, EnuTradeStatus.PartClosed, Label.TextProperty, AppResources.UniversalTrade_ExitPrice_Description));
            priceCaption.Triggers.Add(CreateTrigger(typeof(Label), TradeStatusPath, EnuTradeStatus.Pending, Label.TextProperty, AppResources.UniversalTrade_LivePrice_Description));
            priceCaption.Triggers.Add(CreateTrigger(typeof(Label), TradeStatusPath, EnuTradeStatus.Cancelled, Label.TextProperty, AppResources.UniversalTrade_LivePrice_Description));
            AddToGrid(priceCaption, 0, 2);

            var expandImage = new Image
            {
                HeightRequest = 7,
                WidthRequest = 7,
                HorizontalOptions = LayoutOptions.End,
                Source = "expand_icon"
            };
            AddToGrid(expandImage, 0, 2);

            // Row 1: direction and quantity, open price, current price
            var directionPanel = new StackLayout
            {
                Spacing = 0,
                Orientation = StackOrientation.Horizontal
            };

            var directionLabel = CreateLabel(18);
            directionLabel.Text = "";
            directionLabel.LineBreakMode = LineBreakMode.NoWrap;
            directionLabel.IsVisible = true;
            directionLabel.Triggers.Add(CreateTrigger(typeof(Label), TradeDirectionPath, EnuTradeDirection.Buy, Label.TextProperty, AppResources.UniversalTrade_Buy_Description));
            directionLabel.Triggers.Add(CreateTrigger(typeof(Label), TradeDirectionPath, EnuTradeDirection.Sell, Label.TextProperty, AppResources.UniversalTrade_Sell_Description));
            directionPanel.Children.Add(directionLabel);

            var directionImage = new Image
            {
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 9,
                Margin = new Thickness(5, 0, 0, 0),
                HeightRequest = 7
            };
            directionImage.Triggers.Add(CreateTrigger(typeof(Image), TradeDirectionPath, EnuTradeDirection.Buy, Image.SourceProperty, ImageSource.FromFile("trade_buy_icon")));
            directionImage.Triggers.Add(CreateTrigger(typeof(Image), TradeDirectionPath, EnuTradeDirection.Sell, Image.SourceProperty, ImageSource.FromFile("trade_sell_icon")));
            directionPanel.Children.Add(directionImage);

            var quantityLabel = CreateLabel(18);
            quantityLabel.Margin = new Thickness(5, 0, 0, 0);
            quantityLabel.SetBinding(Label.TextProperty, new Binding("Quantity", converter: converter));
            quantityLabel.LineBreakMode = LineBreakMode.NoWrap;
            directionPanel.Children.Add(quantityLabel);

            AddToGrid(directionPanel, 1, 0);

            var openPriceLabel = CreateLabel(18);
            openPriceLabel.SetBinding(Label.TextProperty, new Binding("OpenPrice", converter: converter));
            openPriceLabel.LineBreakMode = LineBreakMode.NoWrap;
            AddToGrid(openPriceLabel, 1, 1);

            var currentPriceLabel = CreateLabel(18);
            currentPriceLabel.SetBinding(Label.TextProperty, new Binding("CurrentPrice", BindingMode.OneWay));
            currentPriceLabel.LineBreakMode = LineBreakMode.NoWrap;
            AddToGrid(currentPriceLabel, 1, 2);

            // Row 2: captions
            var stopCaption = CreateLabel(12);
            stopCaption.Opacity = 0.75;
            stopCaption.Text = AppResources.UniversalTrade_Stop_Description;
            stopCaption.LineBreakMode = LineBreakMode.NoWrap;
            AddToGrid(stopCaption, 2, 0);

            var limitCaption = CreateLabel(12);
            limitCaption.Opacity = 0.75;
            limitCaption.Text = AppResources.UniversalTrade_Limit_Description;
            limitCaption.LineBreakMode = LineBreakMode.NoWrap;
            AddToGrid(limitCaption, 2, 1);

            var statusCaption = CreateLabel(12);
            statusCaption.Opacity = 0.75;
            statusCaption.Text = AppResources.UniversalTrade_Status_Description;
            statusCaption.LineBreakMode = LineBreakMode.NoWrap;
            AddToGrid(statusCaption, 2, 2);

            // Row 3: stop price, limit price, status
            var stopPriceLabel = CreateLabel(18);
            stopPriceLabel.SetBinding(Label.TextProperty, new Binding("StopPrice", converter: converter));
            stopPriceLabel.LineBreakMode = LineBreakMode.NoWrap;
            AddToGrid(stopPriceLabel, 3, 0);

            var limitPriceLabel = CreateLabel(18);
            limitPriceLabel.SetBinding(Label.TextProperty, new Binding("LimitPrice", converter: converter));
            limitPriceLabel.LineBreakMode = LineBreakMode.NoWrap;
            AddToGrid(limitPriceLabel, 3, 1);

            var statusLabel = CreateLabel(18);
            statusLabel.LineBreakMode = LineBreakMode.NoWrap;
            statusLabel.Triggers.Add(CreateTrigger(typeof(Label), TradeStatusPath, EnuTradeStatus.Open, Label.TextProperty, AppResources.UniversalTrade_Status_Open));
            statusLabel.Triggers.Add(CreateTrigger(typeof(Label), TradeStatusPath, EnuTradeStatus.Closed, Label.TextProperty, AppResources.UniversalTrade_Status_Closed));
            statusLabel.Triggers.Add(CreateTrigger(typeof(Label), TradeStatusPath, EnuTradeStatus.PartClosed, Label.TextProperty, AppResources.UniversalTrade_Status_PartClosed));
            statusLabel.Triggers.Add(CreateTrigger(typeof(Label), TradeStatusPath, EnuTradeStatus.Pending, Label.TextProperty, AppResources.UniversalTrade_Status_Pending));
            statusLabel.Triggers.Add(CreateTrigger(typeof(Label), TradeStatusPath, EnuTradeStatus.Cancelled, Label.TextProperty, AppResources.UniversalTrade_Status_Cancelled));
            AddToGrid(statusLabel, 3, 2);
        }

        private Label CreateLabel(double fontSize)
        {
            var label = new Label
            {
                Style = FindResource(LabelStyleKey) as Style,
                FontSize = fontSize
            };
            // The accent colour overrides any text colour from the style; a non-Color value under
            // this key is ignored.
            if (FindResource(AccentColorKey) is Color accentColor)
            {
                label.TextColor = accentColor;
            }
            return label;
        }

        private void AddToGrid(View view, int row, int column)
        {
            SetRow(view, row);
            SetColumn(view, column);
            Children.Add(view);
        }

        /// <summary>
        /// Searches the view's own dictionary first, then the application's, and returns null when
        /// neither holds the key.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }
            return null;
        }

        /// <summary>
        /// The setter applies only while the bound path equals value; otherwise the property
        /// reverts to its untriggered value.
        /// </summary>
        private static DataTrigger CreateTrigger(Type targetType, string path, object value, BindableProperty property, object setterValue)
        {
            var trigger = new DataTrigger(targetType)
            {
                Binding = new Binding(path, BindingMode.OneWay),
                Value = value
            };
            trigger.Setters.Add(new Setter { Property = property, Value = setterValue });
            return trigger;
        }
    }
}
