/*
 * Builds a one-row bar with three icon buttons on the left and four bound count labels on the
 * right.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Obberio.UI.Resources.Localization;

namespace Obberio.UI.Views.UniversalTrade
{
    public class TradeSocialView : Grid
    {
        public TradeSocialView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Commands bind to the nearest ISocialTrade ancestor context and pass this item as the
        /// parameter.
        /// </summary>
        private void InitializeComponent()
        {
            this.HorizontalOptions = LayoutOptions.Fill;

            this.RowSpacing = 0;
            this.ColumnSpacing = 0;

            var leftdenifition = new ColumnDefinition() { Width = 120 };
            this.ColumnDefinitions.Add(leftdenifition);

            var rightdenifition = new ColumnDefinition() { Width = GridLength.Star };
            this.ColumnDefinitions.Add(rightdenifition);


            var rect = new RowDefinition() { Height = 40 };
            this.RowDefinitions.Add(rect);

            var leftStack = new HorizontalStackLayout { Padding = 0, Margin = 0, Spacing = 0, HorizontalOptions = LayoutOptions.Start, VerticalOptions = LayoutOptions.Center };


            var comment = new ImageButton
            {
                WidthRequest = 40,
                HeightRequest = 40,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                BorderColor = Colors.Transparent,
                BackgroundColor = Colors.Transparent
            };
            comment.SetAppTheme<ImageSource>(ImageButton.SourceProperty, "comment_light.png", "comment_dark.png");
            comment.SetBinding(ImageButton.CommandProperty, new Binding(path: "CommentCommand", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(ISocialTrade))));
            comment.SetBinding(ImageButton.CommandParameterProperty, new Binding("."));
            
            leftStack.Children.Add(comment);

            var share = new ImageButton 
            { 
                WidthRequest = 40,
                HeightRequest = 40,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                BorderColor = Colors.Transparent, 
                BackgroundColor = Colors.Transparent
            };
            share.SetAppTheme<ImageSource>(ImageButton.SourceProperty, "share_light.png", "share_dark.png");
            share.SetBinding(ImageButton.CommandProperty, new Binding(path: "ShareCommand", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(ISocialTrade))));
            share.SetBinding(ImageButton.CommandParameterProperty, new Binding("."));

            leftStack.Children.Add(share);

            var like = new ImageButton 
            { 
                WidthRequest = 40,
                HeightRequest = 40,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                BorderColor = Colors.Transparent, 
                BackgroundColor = Colors.Transparent
            };
            like.SetAppTheme<ImageSource>(ImageButton.SourceProperty, "like_light.png", "like_dark.png");
            like.SetBinding(ImageButton.CommandProperty, new Binding(path: "LikeCommand", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(ISocialTrade))));
            like.SetBinding(ImageButton.CommandParameterProperty, new Binding("."));
            leftStack.Children.Add(like);

            var stackLayout = new HorizontalStackLayout { Padding = 0, Margin= new Thickness(0, 0, 8, 0), Spacing = 4, VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.End };

            var copycountlabel = new Label { VerticalOptions = LayoutOptions.Center, LineBreakMode = LineBreakMode.NoWrap, FontSize = 10, Margin = 0 };
            var formattedString = new FormattedString();
            var copyCountSpan = new Span() { FontSize = 11, FontAttributes = FontAttributes.Bold };
            copyCountSpan.SetBinding(Span.TextProperty, new Binding { Mode = BindingMode.OneWay , Path="CopyCount" });
            formattedString.Spans.Add(copyCountSpan);
            formattedString.Spans.Add(new Span { Text = " " });
            formattedString.Spans.Add(new Span { Text = AppResources.UniversalTrade_CopyPluralText });
            copycountlabel.FormattedText = formattedString;
            stackLayout.Children.Add(copycountlabel);

            var inverselabel = new Label { VerticalOptions = LayoutOptions.Center, LineBreakMode = LineBreakMode.NoWrap, FontSize = 10, Margin = 0 };
            var inverseString = new FormattedString();
            var inverseCountSpan = new Span() {  FontSize = 11, FontAttributes = FontAttributes.Bold };
            inverseCountSpan.SetBinding(Span.TextProperty, new Binding { Mode = BindingMode.OneWay , Path="InverseCount" });
            inverseString.Spans.Add(inverseCountSpan);
            inverseString.Spans.Add(new Span { Text = " " });
            inverseString.Spans.Add(new Span { Text = AppResources.UniversalTrade_InversesTextLabel });
            inverselabel.FormattedText = inverseString;
            stackLayout.Children.Add(inverselabel);

            var commentcountlabel = new Label { VerticalOptions = LayoutOptions.Center, LineBreakMode = LineBreakMode.NoWrap, FontSize = 10, Margin = 0 };
            var commentString = new FormattedString();
            var commentCountSpan = new Span() { FontSize = 12, FontAttributes = FontAttributes.Bold };
            commentCountSpan.SetBinding(Span.TextProperty, new Binding { Mode = BindingMode.OneWay, Path="CommentCount" });
            commentString.Spans.Add(commentCountSpan);
            commentString.Spans.Add(new Span { Text = " " });
            commentString.Spans.Add(new Span { Text = AppResources.UniversalTrade_CommentsText });
            commentcountlabel.FormattedText = commentString;


            var commentTap = new TapGestureRecognizer();
            commentTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(path: "CommentCommand", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(ISocialTrade))));
            commentTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            commentcountlabel.GestureRecognizers.Add(commentTap);
            stackLayout.Children.Add(commentcountlabel);

            var likeslabel = new Label { VerticalOptions = LayoutOptions.Center, LineBreakMode = LineBreakMode.NoWrap, FontSize = 10, Margin = 0 };
            var likesString = new FormattedString();
            var likeCountSpan = new Span() {  FontSize = 11, FontAttributes = FontAttributes.Bold };
            likeCountSpan.SetBinding(Span.TextProperty, new Binding { Mode = BindingMode.OneWay, Path="LikeCount" });
            likesString.Spans.Add(likeCountSpan);
            likesString.Spans.Add(new Span { Text = " " });
            likesString.Spans.Add(new Span { Text = AppResources.UniversalTrade_LikesText });
            likeslabel.FormattedText = likesString;
            stackLayout.Children.Add(likeslabel);


            Grid.SetRow(leftStack, 0);
            Grid.SetColumn(leftStack, 0);
            Children.Add(leftStack);

            Grid.SetRow(stackLayout, 0);
            Grid.SetColumn(stackLayout, 1);
            Children.Add(stackLayout);

        }
    }
}
