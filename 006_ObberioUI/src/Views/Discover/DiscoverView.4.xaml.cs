/*
 * Builds the row template for the strategy leaderboard list in code and assigns it to
 * lsvwStrategyLeaders once the XAML has loaded. Each row is a fixed-height stack that holds a
 * four-column grid (avatar, rank, name and rank-change badge) and a themed divider line. Row
 * content binds to properties of each list item, while taps go to the page's DiscoverViewModel.
 * Colors and converters are looked up in the view's Resources by key, so those keys must be
 * resolvable there.
 */
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Controls.Shapes;
using CommunityToolkit.Maui.Views;
using Syncfusion.Maui.ListView;
using CommunityToolkit.Maui.Extensions;

namespace Obberio.UI.Views.Discover;

public partial class DiscoverView : BaseView
{
	public DiscoverView()
	{
		// InitializeComponent must run first, because it loads the XAML resources the template
		// reads and creates lsvwStrategyLeaders, which is assigned at the end.
		InitializeComponent();
		
		// The factory runs for each row the list creates, so every row gets its own controls, tap
		// gesture and bindings.
		var dv = new DataTemplate(() =>
		{
			var stkRow = new VerticalStackLayout
			{
				Padding = new Thickness(10,0,10,0),
				HeightRequest = 50,
				HorizontalOptions = LayoutOptions.Fill,
				Spacing = 0
			};

			var tapGesture = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
			// The row's binding context is the list item, so the command is looked up on the
			// nearest ancestor whose binding context is a DiscoverViewModel, and the item's
			// StrategyId is passed as the parameter.
			tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
				new Binding("ShowCommand", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(DiscoverViewModel))));
			tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, "StrategyId");
			stkRow.GestureRecognizers.Add(tapGesture);

			var grd = new Grid
			{
				HorizontalOptions = LayoutOptions.Fill,
				VerticalOptions = LayoutOptions.Fill
			};

			#region Grid Rows and Columns
			// Fixed widths of 36 for the avatar, 30 for the rank and 120 for the badge leave the
			// rest to the star column. For example, a 400-wide list minus 20 of padding gives the
			// name 380 - 36 - 30 - 120 = 194.
			var grdColDef = new ColumnDefinitionCollection();
			grdColDef.Add(new ColumnDefinition { Width = new GridLength(36) });
			grdColDef.Add(new ColumnDefinition { Width = new GridLength(30) });
			grdColDef.Add(new ColumnDefinition { Width = GridLength.Star });
			grdColDef.Add(new ColumnDefinition { Width = new GridLength(120) });
			grd.ColumnDefinitions = grdColDef;
			#endregion

			#region Image Column Definition
			var imgAvatarView = new AvatarView
			{
				Margin = new Thickness(0),
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.Center,
				WidthRequest=36,
				HeightRequest=36,
				CornerRadius = new CornerRadius(18),
				TextColor = (Color)Resources["PrimaryTextColor"],
				BorderColor = (Color)Resources["PrimaryTextColor"],
				BorderWidth = 1,
				BackgroundColor = Colors.Transparent,
				Triggers = {
							new DataTrigger(typeof(AvatarView))
							{
								// The image source is set only while the IsNullConverter result
								// for LastImageUpdate matches "False". Otherwise the avatar shows
								// only the initials text derived from Name.
								Binding = new Binding
								{
									Converter = (IValueConverter)Resources["IsNullConverter"],
									Mode = BindingMode.OneWay,
									Path = "LastImageUpdate"
								},
								Value = "False",
								Setters = {
										new Setter
										{
											  Property = AvatarView.ImageSourceProperty,
											  Value = new MultiBinding
											  {
												 Bindings = {
													 new Binding("StrategyId"),
													 new Binding("LastImageUpdate")
												 },
												 Converter = (IMultiValueConverter)Resources["StrategyImageConverterKey"]
											  }
											 },
										new Setter { Property = AvatarView.CornerRadiusProperty, Value = new CornerRadius(18) }
									  }
							}
						}
			};
			Grid.SetColumn(imgAvatarView, 0);
			imgAvatarView.SetBinding(AvatarView.TextProperty, new Binding
				{
					Converter = (IValueConverter)Resources["StringToInitialsConverterKey"],
					Path = "Name"
				});
			grd.Children.Add(imgAvatarView);
			#endregion

			#region Rank Column Definition
			var lblRank = new Label{HorizontalTextAlignment=TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center};
			Grid.SetColumn(lblRank, 1);
			lblRank.SetBinding(Label.TextProperty, "Rank");
			lblRank.SetValue(Label.TextColorProperty, Resources["PrimaryTextColor"]);
			lblRank.FontSize = 14;
			grd.Children.Add(lblRank);
			#endregion

			#region Name Column Definition

			var lblStrategyName = new Label{LineBreakMode = LineBreakMode.TailTruncation, FontSize=16};
			Grid.SetColumn(lblStrategyName, 2);
			lblStrategyName.SetValue(Label.TextColorProperty, Resources["PrimaryTextColor"]);
			lblStrategyName.HorizontalTextAlignment=TextAlignment.Start;
			lblStrategyName.VerticalTextAlignment = TextAlignment.Center;
			lblStrategyName.VerticalOptions = LayoutOptions.Center;
			lblStrategyName.SetBinding(Label.TextProperty, "Name");
			grd.Children.Add(lblStrategyName);

			#endregion

			#region  RankChange Column Definition
			var bdrRankChange = new Border(){
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.End,
				StrokeThickness=1,
				BackgroundColor = Colors.Transparent};
			Grid.SetColumn(bdrRankChange, 3);
			// Binding "." passes the whole item to the converter, so the border stroke and the
			// label text color below use the same conversion and stay matched.
			bdrRankChange.SetBinding(Border.StrokeProperty,
				new Binding("."){Converter=(IValueConverter)Resources["DiscoverRankedTypeToColorConverterKey"]});
			bdrRankChange.Padding = new Thickness(6,5,6,5);
			bdrRankChange.StrokeShape = new RoundRectangle()
			{
				CornerRadius = new CornerRadius(5,5,5,5)
			};

			var lblRankChange = new Label{
				HorizontalTextAlignment=TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center};
			lblRankChange.SetBinding(Label.TextColorProperty, 
				new Binding(".") {
					Converter=(IValueConverter)Resources["DiscoverRankedTypeToColorConverterKey"]
				});
			// The badge text comes from the whole item through a separate string converter and is
			// truncated at the tail if it is wider than the 120 column.
			lblRankChange.SetBinding(Label.TextProperty, new Binding("."){ Converter=(IValueConverter)Resources["DiscoverRankedTypeToStringConverterKey"]});
			lblRankChange.FontSize = 16;
			lblRankChange.FontAttributes=FontAttributes.Bold;
			lblRankChange.HorizontalOptions = LayoutOptions.Center;
			lblRankChange.VerticalOptions = LayoutOptions.Center;
			lblRankChange.LineBreakMode = LineBreakMode.TailTruncation;
			bdrRankChange.Content = lblRankChange;
			grd.Children.Add(bdrRankChange);
			#endregion

			stkRow.Children.Add(grd);

			#region Bottom Wide Line Column Definition
			var lnBottom = new BoxView {
					Margin = new Thickness(10,7,0,0),
					HeightRequest=1,
					HorizontalOptions = LayoutOptions.Fill };
			// The divider color switches between the two given colors with the app's light or dark
			// theme.
			lnBottom.SetAppThemeColor(BackgroundColorProperty, new Color(244, 242, 240), new Color(41,41,41));
			stkRow.Children.Add(lnBottom);
			#endregion

			return stkRow;
		});

		// This assignment replaces any ItemTemplate already set on the list.
		lsvwStrategyLeaders.ItemTemplate = dv;
	}
}
