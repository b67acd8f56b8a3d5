#pragma warning disable 1591

using Obberio.UI.Core.Controls;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Discover {

    public partial class DiscoverView : BaseView {

        private object LoadItemTemplate() {
            var root = new Grid {
                ColumnSpacing = 0,
                RowSpacing = 0,
                Padding = new Thickness(15, 0, 15, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
            };
            root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(55) });
            root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(31) });
            root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });

            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, "ShowCommand");
            tapGestureRecognizer.NumberOfTapsRequired = 1;
            root.GestureRecognizers.Add(tapGestureRecognizer);

            var profileImage = new ProfileImage {
                HorizontalOptions = LayoutOptions.Start,
                WidthRequest = 55,
                HeightRequest = 55,
                VerticalOptions = LayoutOptions.Center,
            };
            Grid.SetColumn(profileImage, 0);
            Grid.SetRow(profileImage, 0);
            profileImage.SetBinding(ProfileImage.UserIdProperty, "Id");
            profileImage.SetBinding(ProfileImage.LastUploadedProperty, "LastImageUpdate");
            profileImage.SetBinding(ProfileImage.FirstNameProperty, "FirstName");
            profileImage.SetBinding(ProfileImage.LastNameProperty, "LastName");
            root.Children.Add(profileImage);

            var label = new Label {
                Margin = new Thickness(15, 0, 0, 0),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center,
                LineBreakMode = LineBreakMode.TailTruncation,
                FontSize = 17,
            };
            Grid.SetColumn(label, 1);
            Grid.SetRow(label, 0);
            label.FontFamily = (string)FindStaticResource("RobotoRegularFontStyle");
            label.TextColor = (Color)FindStaticResource("ParagraphColor");
            label.HorizontalTextAlignment = TextAlignment.Start;
            label.SetBinding(Label.TextProperty, "Name");
            root.Children.Add(label);

            var image = new Image {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 24, 15, 22),
                HeightRequest = 50,
                WidthRequest = 50,
                Aspect = Aspect.AspectFit,
                Source = "right_arrow_icon",
            };
            Grid.SetColumn(image, 2);
            Grid.SetRow(image, 0);
            root.Children.Add(image);

            return root;
        }

        private object FindStaticResource(string key) {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }
    }
}

#pragma warning restore 1591
