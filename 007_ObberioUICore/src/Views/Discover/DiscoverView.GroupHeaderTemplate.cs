/*
 * Builds the group-header template for DiscoverView: a horizontal row with a bold title on the
 * left and a "view all" label on the right. The title text comes from the header's ItemType,
 * passed through the app's ResourceConverter with the prefix "DiscoverTitle_". Tapping the
 * right-hand frame or its label runs the bound SeeAllCommand with the header's whole binding
 * context as the parameter. Colors and fonts are looked up by key in Application.Current.Resources
 * each time a header is created, so those keys must be present.
 */
using Obberio.Domain;
using Obberio.UI.Core.Extensions;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Discover
{
	public partial class DiscoverView : BaseView
	{
		private DataTemplate LoadDataTemplate()
		{
			// The factory lambda runs once for each header the list creates, so each header gets
			// its own views and gesture recognizers.
			return new DataTemplate(() =>
			{
				var mainStackLayout = new StackLayout()
				{
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					Orientation = StackOrientation.Horizontal,
					BackgroundColor =  (Color)Application.Current.Resources["BackgroundColor"],
					HeightRequest = 45,
					Margin = 0
				};

				var headerLabel = new Label
				{
					FontSize = 22,
					TextColor = (Color)Application.Current.Resources["ParagraphColor"],
					FontFamily = (string)Application.Current.Resources["RobotoBoldFontStyle"],
					LineBreakMode = LineBreakMode.NoWrap,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					HorizontalTextAlignment = TextAlignment.Start,
					Margin = new Thickness(20, 12, 0, 5)
				};
				headerLabel.SetValue(FontExtensions.LetterSpacingInPtProperty, (float?)0.3f);
				
				// The binding reads ItemType from the header's binding context; the converter
				// receives that value plus the "DiscoverTitle_" parameter.
				headerLabel.SetBinding(Label.TextProperty
					, new Binding("ItemType"
					, BindingMode.Default
					, Application.Current.Resources["ResourceConverter"] as IValueConverter
					, "DiscoverTitle_"));
				mainStackLayout.Children.Add(headerLabel);

				var headerFrame = new Frame()
				{
					BackgroundColor = (Color)Application.Current.Resources["BackgroundColor"],
					Padding = new Thickness(0),
					HasShadow = false,
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalOptions = LayoutOptions.EndAndExpand
				};
				var seeAllTapGestureRecognizer = new TapGestureRecognizer();
				seeAllTapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("SeeAllCommand"));
				// Binding "." passes the header's entire binding context, not a single property,
				// to SeeAllCommand.
				seeAllTapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
				seeAllTapGestureRecognizer.NumberOfTapsRequired = 1;
				headerFrame.GestureRecognizers.Add(seeAllTapGestureRecognizer);

				var seeAllTextLabel = new Label()
				{
					FontFamily = (string)Application.Current.Resources["RobotoRegularFontStyle"],
					Text = Resx.Resources.SuggestedView_ViewAll,
					TextColor = (Color)Application.Current.Resources["PrimaryColor"],
					FontSize = 15,
					Margin = new Thickness(0, 19, 18, 8)
				};
				seeAllTextLabel.SetValue(FontExtensions.LetterSpacingInPtProperty, (float?)0.3f);
				// The label gets its own recognizer bound to the same command and parameter as the
				// frame's recognizer.
				var seeAllTextLabelgestureRecognizer = new TapGestureRecognizer();
				seeAllTextLabelgestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("SeeAllCommand"));
				seeAllTextLabelgestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
				seeAllTextLabelgestureRecognizer.NumberOfTapsRequired = 1;
				seeAllTextLabel.GestureRecognizers.Add(seeAllTextLabelgestureRecognizer);
				headerFrame.Content = seeAllTextLabel;
				// EndAndExpand on the frame pushes it to the right-hand end of the row, after the
				// title.
				mainStackLayout.Children.Add(headerFrame);
				return mainStackLayout;
			});
		}
	}
}
