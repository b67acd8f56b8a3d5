/*
 * Builds, in code, a trade detail page bound to a view model: poster header, profit or loss badge
 * with market name, trade card with action buttons, comments preview and a history list. The page,
 * a not-found view and a general error view share one grid, each shown by its own bound flag.
 * Buttons take their text and command from triggers on whether the trade is the current user's and
 * whether it is an order.
 */
using System;
using Obberio.UI.Core.Controls;
using Obberio.UI.Core.Views.Errors;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Views.UniversalTrade;

namespace Obberio.UI.Core.Views.Trade
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TradeDetailView : BaseView
    {
        public TradeDetailView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            BackgroundColor = GetResource<Color>("BackgroundColor");

            // Poster header
            var profileImage = new ProfileImage
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = 40,
                WidthRequest = 40
            };
            profileImage.SetBinding(ProfileImage.UserIdProperty, "UserId");
            profileImage.SetBinding(ProfileImage.LastUploadedProperty, "LastPhotoUploaded");
            profileImage.SetBinding(ProfileImage.FirstNameProperty, "FirstName");
            profileImage.SetBinding(ProfileImage.LastNameProperty, "LastName");

            var nameLabel = new Label
            {
                FontSize = 17,
                HeightRequest = 20,
                TextColor = GetResource<Color>("PrimaryColor"),
                Style = GetResource<Style>("LabelRegularFontWithPointThreeSpacing")
            };
            nameLabel.SetBinding(Label.TextProperty, "Name");

            var eventLabel = new Label
            {
                HeightRequest = 16,
                Style = GetResource<Style>("CaptionLabelStyle")
            };
            eventLabel.SetBinding(Label.TextProperty, "EventWithTime");

            var header = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children =
                {
                    profileImage,
                    new StackLayout
                    {
                        VerticalOptions = LayoutOptions.Center,
                        HeightRequest = 40,
                        Spacing = 4,
                        Children = { nameLabel, eventLabel }
                    }
                }
            };

            // Profit or loss and market
            var signSpan = new Span();
            signSpan.SetBinding(Span.TextProperty, new Binding("NewestItem.Trade.ProfitOrLoss", BindingMode.OneWay, GetResource<IValueConverter>("PlusOrMinusConverter")));
            var currencySpan = new Span();
            currencySpan.SetBinding(Span.TextProperty, new Binding("NewestItem.Trade.CurrencyCode", converter: GetResource<IValueConverter>("CurrencyDisplayConverter")));
            var amountSpan = new Span();
            amountSpan.SetBinding(Span.TextProperty, new Binding("NewestItem.Trade.ProfitOrLoss", BindingMode.OneWay, GetResource<IValueConverter>("ProfitOrLossDisplayConverter")));

            var profitLabel = new Label
            {
                Style = GetResource<Style>("LabelBoldFontWithPointThreeSpacing"),
                TextColor = GetResource<Color>("PrimaryAccentColor"),
                Margin = new Thickness(15, 10, 15, 10),
                FormattedText = new FormattedString { Spans = { signSpan, currencySpan, amountSpan } }
            };

            var profitFrame = new Frame
            {
                Padding = 0,
                IsVisible = true,
                HasShadow = false,
                CornerRadius = 20,
                IsClippedToBounds = true,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Content = profitLabel
            };
            profitFrame.SetBinding(BackgroundColorProperty, ProfitLossColorBinding());

            var marketLabel = new Label
            {
                Style = GetResource<Style>("Heading2Style"),
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.Center,
                LineBreakMode = LineBreakMode.TailTruncation
            };
            marketLabel.SetBinding(Label.TextProperty, "NewestItem.Trade.MarketName");
            var marketTap = new TapGestureRecognizer();
            marketTap.SetBinding(TapGestureRecognizer.CommandProperty, ActionCommandBinding("MarketCommand"));
            marketTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, "NewestItem.Trade");
            marketLabel.GestureRecognizers.Add(marketTap);

            var marketRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0, 10, 0, 10),
                Spacing = 0,
                Children = { profitFrame, marketLabel }
            };

            // Trade card
            var tradeCard = new TradeCardView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = 0
            };
            tradeCard.SetBinding(BindingContextProperty, "NewestItem.Trade");

            var cardFrame = new Frame
            {
                HasShadow = false,
                BorderColor = Color.Transparent,
                Margin = 0,
                CornerRadius = 0,
                Padding = 10,
                IsClippedToBounds = true,
                Content = tradeCard
            };
            cardFrame.SetBinding(BackgroundColorProperty, ProfitLossColorBinding());

            // Action buttons
            var primaryButton = CreateActionButton();
            var editTrigger = CreateCommandTrigger("NewestItem.Trade.IsCurrentUser", "EditCommand");
            editTrigger.Setters.Add(new Setter { Property = Button.TextProperty, Value = Resx.Resources.TradeActionButton_EditText });
            primaryButton.Triggers.Add(editTrigger);
            var copyTrigger = CreateCommandTrigger("NewestItem.Trade.IsNotCurrentUser", "CopyCommand");
            copyTrigger.Setters.Add(new Setter { Property = Button.TextProperty, Value = Resx.Resources.TradeActionButton_CopyText });
            primaryButton.Triggers.Add(copyTrigger);

            var secondaryButton = CreateActionButton();
            secondaryButton.Triggers.Add(CreateCommandTrigger("NewestItem.Trade.IsCurrentUser", "CloseCommand"));
            var inverseTrigger = CreateCommandTrigger("NewestItem.Trade.IsNotCurrentUser", "InverseCommand");
            inverseTrigger.Setters.Add(new Setter { Property = Button.TextProperty, Value = Resx.Resources.TradeActionButton_InverseText });
            secondaryButton.Triggers.Add(inverseTrigger);

            var closeTrigger = new MultiTrigger(typeof(Button));
            closeTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("NewestItem.Trade.IsCurrentUser"), Value = "True" });
            closeTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("NewestItem.Trade.IsOrder"), Value = "False" });
            closeTrigger.Setters.Add(new Setter { Property = Button.TextProperty, Value = Resx.Resources.TradeActionButton_CloseText });
            secondaryButton.Triggers.Add(closeTrigger);

            var cancelTrigger = new MultiTrigger(typeof(Button));
            cancelTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("NewestItem.Trade.IsCurrentUser"), Value = "True" });
            cancelTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("NewestItem.Trade.IsOrder"), Value = "True" });
            cancelTrigger.Setters.Add(new Setter { Property = Button.TextProperty, Value = Resx.Resources.AlertMessage_Cancel });
            secondaryButton.Triggers.Add(cancelTrigger);

            var buttonRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = 0,
                Spacing = 2,
                HeightRequest = 35,
                BackgroundColor = Color.Transparent,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children = { primaryButton, secondaryButton }
            };
            buttonRow.SetBinding(IsVisibleProperty, new Binding("NewestItem.Trade.IsClosed", converter: GetResource<IValueConverter>("BoolReverseConverter")));

            var tradeFrame = new Frame
            {
                HasShadow = false,
                BorderColor = Color.Transparent,
                Padding = 0,
                BackgroundColor = Color.Transparent,
                IsClippedToBounds = true,
                CornerRadius = 20,
                Content = new StackLayout
                {
                    Spacing = 2,
                    Children = { cardFrame, buttonRow }
                }
            };

            var tradeSection = new StackLayout
            {
                BackgroundColor = Color.Transparent,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                Children = { marketRow, tradeFrame }
            };

            var tradeActionView = new TradeActionView
            {
                Margin = new Thickness(15, 15, 5, 15)
            };
            tradeActionView.SetBinding(BindingContextProperty, "NewestItem.Trade");

            // Comments
            var commentsSeparator = new BoxView
            {
                Margin = new Thickness(20, 10, 20, 0),
                Style = GetResource<Style>("SeparatorStyle")
            };
            commentsSeparator.SetBinding(IsVisibleProperty, "IsCommentsVisible");

            var commentsHeader = new Label
            {
                Margin = new Thickness(20, 10, 0, 15),
                TextColor = GetResource<Color>("ParagraphColor"),
                Style = GetResource<Style>("LabelBoldFontWithPointThreeSpacing"),
                FontSize = 22,
                Text = Resx.Resources.TradeDetailView_CommentsHeader
            };
            commentsHeader.SetBinding(IsVisibleProperty, "IsCommentsVisible");

            var mostRecentCommentLabel = new Label
            {
                Margin = 0,
                FontSize = 15
            };
            mostRecentCommentLabel.SetBinding(IsVisibleProperty, "HasMoreThanOneComment");
            mostRecentCommentLabel.SetBinding(Label.FormattedTextProperty, "MostRecentComment");

            var moreImage = new Image
            {
                Margin = 0,
                HorizontalOptions = LayoutOptions.Start,
                Source = "more_light_icon"
            };
            moreImage.SetBinding(IsVisibleProperty, "HasMoreThanOneComment");

            var firstCommentLabel = new Label
            {
                Margin = 0,
                FontSize = 15
            };
            firstCommentLabel.SetBinding(Label.FormattedTextProperty, "FirstComment");

            var viewCommentsLabel = new Label
            {
                Margin = new Thickness(0, 10, 0, 0),
                FontSize = 15,
                BackgroundColor = Color.Transparent,
                TextColor = GetResource<Color>("CaptionColor")
            };
            viewCommentsLabel.SetBinding(Label.TextProperty, "ViewCommentsText");

            var commentsSection = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                Margin = new Thickness(20, 0, 10, 40),
                Children = { mostRecentCommentLabel, moreImage, firstCommentLabel, viewCommentsLabel }
            };
            commentsSection.SetBinding(IsVisibleProperty, "IsCommentsVisible");
            var commentsTap = new TapGestureRecognizer();
            commentsTap.SetBinding(TapGestureRecognizer.CommandProperty, "ViewCommentsCommand");
            commentsSection.GestureRecognizers.Add(commentsTap);

            // Trade history
            var historySeparator = new BoxView
            {
                Margin = new Thickness(20, 0, 20, 0),
                Style = GetResource<Style>("SeparatorStyle")
            };

            var historyHeader = new Label
            {
                Margin = new Thickness(20, 10, 0, 20),
                TextColor = GetResource<Color>("ParagraphColor"),
                Style = GetResource<Style>("LabelBoldFontWithPointThreeSpacing"),
                FontSize = 22,
                Text = Resx.Resources.TradeDetailView_TradeHistoryHeader
            };

            var historyRepeater = new Repeater
            {
                Margin = new Thickness(0, 0, 0, 77)
            };
            historyRepeater.SetBinding(Repeater.ItemsSourceProperty, "Items");
            historyRepeater.SetValue(Repeater.ItemTemplateProperty, new DataTemplate(new HistoryItemTemplateLoader { root = this }.LoadDataTemplate));

            var content = new StackLayout
            {
                Children =
                {
                    header,
                    tradeSection,
                    tradeActionView,
                    commentsSeparator,
                    commentsHeader,
                    commentsSection,
                    historySeparator,
                    historyHeader,
                    historyRepeater
                }
            };

            var scrollView = new ScrollView { Content = content };
            Grid.SetRow(scrollView, 0);
            Grid.SetRowSpan(scrollView, 2);

            var pageGrid = new Grid
            {
                BackgroundColor = Color.Transparent,
                ColumnSpacing = 0,
                RowSpacing = 0,
                Margin = new Thickness(15, 0, 15, 0),
                RowDefinitions = { new RowDefinition { Height = GridLength.Star } },
                Children = { scrollView }
            };
            pageGrid.SetBinding(IsVisibleProperty, "ShowPage");

            var notFoundView = new NotFoundView();
            notFoundView.SetBinding(IsVisibleProperty, "ShowNotFoundError");

            var generalErrorView = new GeneralErrorView();
            generalErrorView.SetBinding(IsVisibleProperty, "ShowGeneralError");

            Content = new Grid
            {
                BackgroundColor = Color.Transparent,
                Children = { pageGrid, notFoundView, generalErrorView }
            };
        }

        private Button CreateActionButton()
        {
            var button = new Button
            {
                TextColor = Color.White,
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            button.SetBinding(BackgroundColorProperty, ProfitLossColorBinding());
            return button;
        }

        private DataTrigger CreateCommandTrigger(string conditionPath, string commandPath)
        {
            var trigger = new DataTrigger(typeof(Button))
            {
                Binding = new Binding(conditionPath),
                Value = "True"
            };
            // The command resolves on the nearest ancestor binding context of type
            // IActionableTrade, not on the button's own context. The parameter is the newest
            // trade.
            trigger.Setters.Add(new Setter { Property = Button.CommandProperty, Value = ActionCommandBinding(commandPath) });
            trigger.Setters.Add(new Setter { Property = Button.CommandParameterProperty, Value = new Binding("NewestItem.Trade") });
            return trigger;
        }

        private Binding ProfitLossColorBinding()
        {
            return new Binding("NewestItem.Trade.ProfitOrLoss", converter: GetResource<IValueConverter>("ProfitLossColorConverter"));
        }

        private static Binding ActionCommandBinding(string path)
        {
            return new Binding(path, source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(IActionableTrade)));
        }

        private T GetResource<T>(string key)
        {
            // Page resources win over application resources. A value of another type makes the
            // cast throw.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return (T)value;
            return (T)Application.Current.Resources[key];
        }
    }
}
