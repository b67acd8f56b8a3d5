/*
 * Builds the discover page in code, with a search bar above a row where the grouped list, search
 * results, placeholder and loading indicator overlap. It also installs a title view holding
 * BorderFrame and starts that frame inactive. Exceptions are logged, not rethrown.
 */
using System;

using Obberio.UI.Core.Behaviors;
using Obberio.UI.Core.Controls;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.ValueConverters;
using Obberio.UI.Core.Views.Empty;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Strings = Obberio.UI.Core.Resx.Resources;

namespace Obberio.UI.Core.Views.Discover
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DiscoverView : BaseView
    {
        /// <summary>
        /// The frame of the title bar, switched between its active and inactive looks.
        /// </summary>
        private readonly Frame BorderFrame = new Frame { HasShadow = false, Padding = 0 };

        public DiscoverView()
        {
            try
            {
                InitializeComponent();
                SetUpTitle();
                // Puts the title frame into its inactive look after the title view is set up.
                VisualStateManager.GoToState(BorderFrame, "InactiveState");
            }
            catch (Exception ex)
            {
                Track(ex);
            }
        }
        void SetUpTitle()
        {
            try
            {
                var titleView = new Grid
                {
                    Children = { BorderFrame }
                };
                // Bound by path only, so values come from the page's binding context.
                titleView.SetBinding(Grid.ColumnSpanProperty, new Binding() { Path = "TitleColumnSpan" });
                titleView.SetBinding(Grid.ColumnProperty, new Binding() { Path = "TitleColumn" });
                titleView.SetBinding(WidthRequestProperty, new Binding() { Path = "TitleWidth" });
                NavigationPage.SetTitleView(this, titleView);
            }
            catch (Exception ex)
            {
                Track(ex);
            }
        }

        /// <summary>
        /// Children in row 1 share one cell and later ones draw above earlier ones, so the loading
        /// indicator sits on top and is InputTransparent to let touches through.
        /// </summary>
        void InitializeComponent()
        {
            BackgroundColor = FindResource<Color>("BackgroundColor");
            Title = Strings.DiscoverView_Title;
            IconImageSource = "discoverNav";

            var content = new Grid
            {
                Margin = new Thickness(0, 15, 0, 0),
                RowSpacing = 0,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star },
                },
            };
            content.Resources = new ResourceDictionary
            {
                { "DiscoverRankedTypeToStringConverterKey", new DiscoverRankedTypeToStringConverter() },
                { "ImageSourceToBoolConverterKey", new ImageSourceToBoolConverter() },
                { "ImageSourceToBoolReverseConverterKey", new ImageSourceToBoolReverseConverter() },
            };

            var searchBar = new SearchBarWithCancel
            {
                HeightRequest = FindResource<double>("SearchBarHeight"),
                Style = FindResource<Style>("SearchBarStyle"),
                Placeholder = Strings.PublicGroupsListView_SearchInstruction,
                Margin = Device.RuntimePlatform == Device.iOS
                    ? new Thickness(11, 10, 11, 10)
                    : Device.RuntimePlatform == Device.Android
                        ? new Thickness(15, 4, 15, 12)
                        : default(Thickness),
            };
            Grid.SetRow(searchBar, 0);
            searchBar.SetBinding(SearchBar.TextProperty, "SearchQuery");
            searchBar.SetValue(SearchBarExtensions.SearchBoxBackgroundColorProperty, FindResource<Color>("InactiveColor"));
            searchBar.SetValue(SearchBarExtensions.LineColorProperty, FindResource<Color>("BackgroundColor"));

            var focusedBehavior = new EventToCommandBehavior();
            focusedBehavior.SetValue(EventToCommandBehavior.EventNameProperty, "Focused");
            focusedBehavior.SetBinding(EventToCommandBehavior.CommandProperty, "SearchActiveCommand");
            searchBar.Behaviors.Add(focusedBehavior);

            var cancelledBehavior = new EventToCommandBehavior();
            cancelledBehavior.SetValue(EventToCommandBehavior.EventNameProperty, "Cancelled");
            cancelledBehavior.SetBinding(EventToCommandBehavior.CommandProperty, "SearchCancelledCommand");
            searchBar.Behaviors.Add(cancelledBehavior);

            content.Children.Add(searchBar);

            var refreshView = new RefreshView();
            Grid.SetRow(refreshView, 1);
            refreshView.SetBinding(RefreshView.IsRefreshingProperty, "IsRefreshing");
            refreshView.SetBinding(RefreshView.CommandProperty, "RefreshCommand");

            var itemsView = new CollectionView
            {
                IsVisible = true,
                BackgroundColor = FindResource<Color>("BackgroundColor"),
                IsGrouped = true,
                GroupHeaderTemplate = LoadDataTemplate(),
                ItemTemplate = new DataTemplate(LoadItemTemplate),
            };
            Grid.SetRow(itemsView, 0);
            itemsView.SetBinding(ItemsView.ItemsSourceProperty, "Items");

            refreshView.Content = itemsView;
            content.Children.Add(refreshView);

            var searchResultsView = new CollectionView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ItemSizingStrategy = ItemSizingStrategy.MeasureFirstItem,
                BackgroundColor = FindResource<Color>("BackgroundColor"),
                ItemTemplate = new DataTemplate(new DiscoverItemTemplate(content, this).LoadDataTemplate),
            };
            Grid.SetRow(searchResultsView, 1);
            searchResultsView.SetBinding(IsVisibleProperty, "ShowSearchResults");
            searchResultsView.SetBinding(ItemsView.ItemsSourceProperty, "SearchResults");
            content.Children.Add(searchResultsView);

            var searchPlaceholder = new SearchPlaceholder();
            Grid.SetRow(searchPlaceholder, 1);
            searchPlaceholder.SetBinding(SearchPlaceholder.AnimatedIsVisibleProperty, "ShowSearchPlaceholder");
            searchPlaceholder.SetBinding(SearchPlaceholder.PlaceholderCommandProperty, "SearchPlaceholderCommand");
            content.Children.Add(searchPlaceholder);

            var loadingIndicator = new ActivityIndicator
            {
                Color = FindResource<Color>("ParagraphColor"),
                InputTransparent = true,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
            };
            loadingIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsLoading");
            Grid.SetRow(loadingIndicator, 1);
            content.Children.Add(loadingIndicator);

            Content = content;
        }

        private static void Track(Exception ex) => ex.Log();

        /// <summary>
        /// Page resources win over application resources, and the cast fails if the stored value
        /// has another type.
        /// </summary>
        T FindResource<T>(string key)
        {
            return Resources.TryGetValue(key, out var value)
                ? (T)value
                : (T)Application.Current.Resources[key];
        }
    }
}
