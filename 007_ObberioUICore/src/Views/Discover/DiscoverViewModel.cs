/*
 * Drives the discover screen, which shows a grouped feed of user and group items and a debounced
 * search over those kinds of items. SubscribeToDiscoverFeed subscribes to the feed observable each
 * time the view appears and on refresh. It merges each emission into Items by item type, and its
 * error and completion callbacks clear the loading and refreshing flags. Text set through
 * SearchQuery raises SearchQueryChanged, which a reactive pipeline trims, throttles and
 * deduplicates before running ExecuteSearch; SearchResults_OnNext then applies the latest results.
 * Both pipelines post back through SynchronizationContext.Current as captured when they are built,
 * so they must be created where a context is current.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using MvvmHelpers;
using MvvmHelpers.Commands;
using Obberio.Domain.Commands;
using Obberio.Domain.Logging;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Views.Templates;
using Xamarin.Forms;
using Command = Xamarin.Forms.Command;

namespace Obberio.UI.Core.Views.Discover
{
    /// <summary>
    /// Each settable property raises PropertyChanged only when its value really changes: strings
    /// compare ordinally, everything else through Equals or ==.
    /// </summary>
    public class DiscoverViewModel : BaseViewModel
    {
        /// <summary>
        /// Starts true so the page shows loading before the first feed emission arrives; only the
        /// feed's error or completion callback sets it back to false.
        /// </summary>
        private bool isLoading = true;
        private bool isRefreshing;
        /// <summary>
        /// The feed's error callback sets it only when no items are on screen yet, and feed
        /// completion clears it.
        /// </summary>
        private bool isError;
        private ObservableRangeCollection<GroupedDiscoverItemViewModel> items = new ObservableRangeCollection<GroupedDiscoverItemViewModel>();
        private System.Windows.Input.ICommand seeAllCommand;
        private System.Windows.Input.ICommand retryCommand;
        private System.Windows.Input.ICommand refreshCommand;
        private string searchQuery;
        private string searchTitle;
        private string searchPlaceholderResult;
        private bool showSearchResults;
        private bool showSearchPlaceholder;
        private ObservableRangeCollection<ItemViewModel> searchResults = new ObservableRangeCollection<ItemViewModel>();
        private System.Windows.Input.ICommand searchActiveCommand;
        private System.Windows.Input.ICommand searchPlaceholderCommand;
        private System.Windows.Input.ICommand searchCancelledCommand;
        private readonly IDiscoverSearchQuery discoverSearchQuery;
        private readonly IDiscoverItemsFeedQuery discoverItemsFeedQuery;
        private readonly IDebugLogger debugLogger;
        private readonly Infrastructure.IUserSettings userSettings;
        /// <summary>
        /// Holds the search pipeline built in the constructor; itemsSubscription holds the current
        /// feed subscription and is replaced on each resubscribe.
        /// </summary>
        private IDisposable searchResultsSubscription;
        private IDisposable refreshSubscription;
        private IDisposable itemsSubscription;

        public bool IsLoading
        {
            get => isLoading;
            set
            {
                if (isLoading == value)
                {
                    return;
                }

                isLoading = value;
                OnPropertyChanged();
            }
        }

        public bool IsRefreshing
        {
            get => isRefreshing;
            set
            {
                if (isRefreshing == value)
                {
                    return;
                }

                isRefreshing = value;
                OnPropertyChanged();
            }
        }

        public bool IsError
        {
            get => isError;
            set
            {
                if (isError == value)
                {
                    return;
                }

                isError = value;
                OnPropertyChanged();
                // HasError mirrors IsError, so bindings to it need their own notification.
                OnPropertyChanged(nameof(HasError));
            }
        }

        public ObservableRangeCollection<GroupedDiscoverItemViewModel> Items
        {
            get => items;
            set
            {
                if (Equals(Items, value))
                {
                    return;
                }

                items = value;
                OnPropertyChanged();
            }
        }

        /// <summary>The feed shows only once the user's profile has a risk profile; until then MAUI's view asks for the assessment.</summary>
        public bool HasRiskProfile => userSettings.GetRiskProfile().HasValue;

        /// <summary>
        /// Re-evaluated whenever Items raises CollectionChanged, through the handler the
        /// constructor attaches.
        /// </summary>
        public bool HasItems => Items.Any();

        // The names MAUI's discover view binds: the error state, the search results shown, and the search
        // box's text when typing stops.
        public bool HasError => IsError;

        public bool HasSearchResults => ShowSearchResults;

        /// <summary>
        /// Copies the command parameter into SearchQuery, so it starts the same throttled search as
        /// typing.
        /// </summary>
        public System.Windows.Input.ICommand SearchCommand { get; }

        /// <summary>Opens the risk assessment; the app that shows this view model sets it (its screen is the app's own).</summary>
        public System.Windows.Input.ICommand RiskProfileCommand { get; set; }

        public System.Windows.Input.ICommand SeeAllCommand
        {
            get => seeAllCommand;
            set
            {
                if (Equals(seeAllCommand, value))
                {
                    return;
                }

                seeAllCommand = value;
                OnPropertyChanged();
            }
        }

        public System.Windows.Input.ICommand RetryCommand
        {
            get => retryCommand;
            set
            {
                if (Equals(retryCommand, value))
                {
                    return;
                }

                retryCommand = value;
                OnPropertyChanged();
            }
        }

        public System.Windows.Input.ICommand RefreshCommand
        {
            get => refreshCommand;
            set
            {
                if (Equals(refreshCommand, value))
                {
                    return;
                }

                refreshCommand = value;
                OnPropertyChanged();
            }
        }

        public event EventHandler SearchQueryChanged;

        /// <summary>
        /// A new value raises SearchQueryChanged before PropertyChanged. That event is the search
        /// pipeline's only input, so setting the same string again starts no search.
        /// </summary>
        public string SearchQuery // for two-way binding to view
        {
            get => searchQuery;
            set
            {
                if (string.Equals(searchQuery, value, StringComparison.Ordinal))
                {
                    return;
                }

                searchQuery = value;
                OnSearchQueryChanged();
                OnPropertyChanged();
            }
        }

        public string SearchTitle
        {
            get => searchTitle;
            set
            {
                if (string.Equals(searchTitle, value, StringComparison.Ordinal))
                {
                    return;
                }

                searchTitle = value;
                OnPropertyChanged();
            }
        }

        public string SearchPlaceholderResult
        {
            get => searchPlaceholderResult;
            set
            {
                if (string.Equals(searchPlaceholderResult, value, StringComparison.Ordinal))
                {
                    return;
                }

                searchPlaceholderResult = value;
                OnPropertyChanged();
            }
        }

        public bool ShowSearchResults
        {
            get => showSearchResults;
            set
            {
                if (showSearchResults == value)
                {
                    return;
                }

                showSearchResults = value;
                OnPropertyChanged();
                // HasSearchResults mirrors this flag and is notified with it.
                OnPropertyChanged(nameof(HasSearchResults));
            }
        }

        public bool ShowSearchPlaceholder
        {
            get => showSearchPlaceholder;
            set
            {
                if (showSearchPlaceholder == value)
                {
                    return;
                }

                showSearchPlaceholder = value;
                OnPropertyChanged();
            }
        }

        public ObservableRangeCollection<ItemViewModel> SearchResults
        {
            get => searchResults;
            set
            {
                if (Equals(SearchResults, value))
                {
                    return;
                }

                searchResults = value;
                OnPropertyChanged();
            }
        }

        public System.Windows.Input.ICommand SearchActiveCommand
        {
            get => searchActiveCommand;
            set
            {
                if (Equals(searchActiveCommand, value))
                {
                    return;
                }

                searchActiveCommand = value;
                OnPropertyChanged();
            }
        }

        public System.Windows.Input.ICommand SearchPlaceholderCommand
        {
            get => searchPlaceholderCommand;
            set
            {
                if (Equals(searchPlaceholderCommand, value))
                {
                    return;
                }

                searchPlaceholderCommand = value;
                OnPropertyChanged();
            }
        }

        public System.Windows.Input.ICommand SearchCancelledCommand
        {
            get => searchCancelledCommand;
            set
            {
                if (Equals(searchCancelledCommand, value))
                {
                    return;
                }

                searchCancelledCommand = value;
                OnPropertyChanged();
            }
        }

        public DiscoverViewModel(
            IDiscoverSearchQuery discoverSearchQuery,
            IDiscoverItemsFeedQuery discoverItemsFeedQuery,
            IDebugLogger debugLogger,
            Infrastructure.IUserSettings userSettings
        )
        {
            this.userSettings = userSettings;
            // Attached to the collection that exists at construction, so HasItems updates on every
            // add and range change to it.
            Items.CollectionChanged += (_, _) => OnPropertyChanged(nameof(HasItems));
            this.discoverSearchQuery = discoverSearchQuery;
            this.discoverItemsFeedQuery = discoverItemsFeedQuery;
            this.debugLogger = debugLogger;

            // Example: typing "ab" quickly yields one term, because Throttle waits until 700 ms
            // pass with no further change. Typing "ab " afterwards trims to "ab", and
            // DistinctUntilChanged drops it as equal to the last term. When a new term arrives,
            // Switch unsubscribes from the previous FromAsync search, so a superseded search's
            // results never reach SearchResults_OnNext. Throttle emits on a timer thread, and
            // ObserveOn brings results back to the captured context.
            searchResultsSubscription = Observable.FromEventPattern(
                    ev => SearchQueryChanged += ev, ev => SearchQueryChanged -= ev)
                .Select(_ => SearchQuery?.Trim())
                .Throttle(TimeSpan.FromMilliseconds(700))
                .DistinctUntilChanged()
                .Select(term => Observable.FromAsync(ct => ExecuteSearch(term, ct)))
                .Switch()
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(SearchResults_OnNext);

            // When the search box becomes active, the placeholder shows the default title and
            // subtitle before any results exist.
            SearchActiveCommand = new Command(() =>
            {
                ShowSearchPlaceholder = true;
                SearchPlaceholderResult = Resources.Discover_SearchSubTitle;
                SearchTitle = Resources.Discover_SearchTitle;
            });

            // Pull-to-refresh resubscribes the feed; the feed's completion or error callback
            // clears IsRefreshing.
            RefreshCommand = new Command(SubscribeToDiscoverFeed);

            // Every group built from the feed gets this same command instance; OnSeeAllCommand
            // receives a group as its parameter.
            SeeAllCommand = new AsyncCommand<GroupedDiscoverItemViewModel>(OnSeeAllCommand);

            // Tapping the placeholder and cancelling both clear the query and hide the search
            // panes.
            SearchPlaceholderCommand = new Command(CancelSearch);

            SearchCancelledCommand = new Command(CancelSearch);

            SearchCommand = new Xamarin.Forms.Command<string>(text => SearchQuery = text);
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();

            // The feed is resubscribed each time the view appears. SubscribeToDiscoverFeed
            // disposes the previous subscription first. The risk profile may have been set since.
            OnPropertyChanged(nameof(HasRiskProfile));
            // Set before resubscribing, so loading shows again even while groups from an earlier
            // appearance are still present.
            IsLoading = true;
            SubscribeToDiscoverFeed();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
        }

        /// <summary>
        /// Maps a search model by runtime type to a user or group item view model; any other
        /// subtype yields null.
        /// </summary>
        private ItemViewModel CreateItem(DiscoverItemModel model)
        {
            ItemViewModel result = null;

            if (model is UserDiscoverItemModel userModel)
            {
                result = userModel.ToViewModel();
            }
            else if (model is GroupDiscoverItemModel groupModel)
            {
                result = groupModel.ToViewModel();
            }

            return result;
        }

        private void OnSearchQueryChanged()
        {
            SearchQueryChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// A null, empty or whitespace term returns an empty list without calling the query.
        /// SearchResults_OnNext treats that list as a cleared search when SearchQuery is empty. A
        /// failed query is logged and also becomes an empty list, so the search observable gets no
        /// error and the subscription stays alive.
        /// </summary>
        private async Task<List<DiscoverItemModel>> ExecuteSearch(string term, CancellationToken cancellationToken)
        {
            if (string.IsNullOrWhiteSpace(term))
            {
                return new List<DiscoverItemModel>();
            }

            try
            {
                return (await discoverSearchQuery.Get(term)).ToList();
            }
            catch (Exception e)
            {
                debugLogger.WriteLine("Unable to Search Users, message: " + e.Message);
                return new List<DiscoverItemModel>();
            }
        }

        private void SearchResults_OnNext(List<DiscoverItemModel> searchResult)
        {
            // IsBusy is set false again on both paths out of this method.
            IsBusy = true;
            
            var searchResultsToAdd = searchResult.Select(CreateItem).ToArray();
            // The list is replaced in one range operation, including with an empty list when the
            // query was cleared.
            SearchResults.ReplaceRange(searchResultsToAdd);

            // An empty query means the box was cleared, so the search UI is reset instead of
            // showing a no-results message.
            if (string.IsNullOrEmpty(SearchQuery))
            {

                switch (Application.Current != null ? Device.RuntimePlatform : null)
                {
                    // On iOS the keyboard helper runs before the search UI is reset. Device throws where
                    // Xamarin.Forms never started (the MAUI head).
                    case Device.iOS:
                        DependencyService.Get<IKeyboardHelper>().Execute();
                        break;
                }
                CancelSearch();
                IsBusy = false;
                return;
            }

            // Example: three results show the list and hide the placeholder. Zero results hide the
            // list and show the placeholder, with its title and subtitle set to the no-results
            // text formatted with the query.
            ShowSearchResults = searchResult.Count > 0;

            if (!ShowSearchResults)
            {
                SearchTitle = Resources.Discover_SearchNoResultsTitle;
                SearchPlaceholderResult = string.Format(Resources.Discover_SearchNoResultsSubTitle, SearchQuery);
            }

            ShowSearchPlaceholder = searchResult.Count == 0;

            IsBusy = false;

        }

        private void CancelSearch()
        {
            // Clearing a non-empty query raises SearchQueryChanged. After the throttle, the empty
            // term gives an empty list, and SearchResults_OnNext routes it back here, where the
            // query is already empty and raises nothing.
            SearchQuery = string.Empty;
            ShowSearchPlaceholder = false;
            ShowSearchResults = false;
        }
     

        private void SubscribeToDiscoverFeed()
        {
            // Disposing first keeps a single feed subscription writing into Items at a time.
            itemsSubscription?.Dispose();
            itemsSubscription = discoverItemsFeedQuery.Get()
               .ObserveOn(SynchronizationContext.Current)
               .Subscribe(models =>
               {
                   // Groups are sorted by ItemType, and each wraps its models' item view models
                   // together with the shared SeeAllCommand.
                   var itemsToAdd = models.OrderBy(g => g.ItemType)
                                          .Select(g => new GroupedDiscoverItemViewModel(new ObservableRangeCollection<ItemViewModel>(g.DiscoverItem.Select(CreateItemViewModel)))
                                          {
                                              SeeAllCommand = SeeAllCommand,
                                              ItemType = g.ItemType
                                          }).ToList();

                   // The first load adds all groups in one range change. Later emissions merge by
                   // ItemType: a type not yet shown is appended at the end, so sorting applies
                   // only to the first batch. An existing group keeps its object and has its items
                   // replaced. A group whose type is missing from an emission keeps its old items.
                   if (!Items.Any())
                   {
                       Items.AddRange(itemsToAdd, NotifyCollectionChangedAction.Add);
                   }
                   else
                   {
                       models.ToList().ForEach(update =>
                      {

                          var search = Items.FirstOrDefault(pi => pi.ItemType == update.ItemType);

                          if (search == null)
                          {
                              Items.Add(new GroupedDiscoverItemViewModel(new ObservableRangeCollection<ItemViewModel>(update.DiscoverItem.Select(CreateItemViewModel)))
                              {
                                  SeeAllCommand = SeeAllCommand,
                                  ItemType = update.ItemType,
                              }); ;
                              return;
                          }

                          search.ReplaceRange(update.DiscoverItem.Select(CreateItemViewModel));

                      });
                   }

               },
                    ex =>
                    {
                        // An error marks the page as failed only when nothing is shown or it was
                        // already failed. Example: an error on first load with Items empty sets
                        // IsError; an error during refresh with three groups shown leaves IsError
                        // as it was and keeps the stale items visible.
                        IsError = IsError || !Items.Any();
                        IsLoading = false;
                        IsRefreshing = false;

                    },
                    () =>
                    {
                        // Completion clears all three flags, including an error left by an earlier
                        // subscription.
                        IsLoading = false;
                        IsRefreshing = false;
                        IsError = false;

                    }
                );
        }

        /// <summary>
        /// Maps feed models by runtime type to user or group item view models; other subtypes
        /// become null entries in the group.
        /// </summary>
        private ItemViewModel CreateItemViewModel(DiscoverItemModel model)
        {
            ItemViewModel result = null;

            if (model is UserDiscoverItemModel)
            {
                result = ((UserDiscoverItemModel)model).ToViewModel();
            }
            else if (model is GroupDiscoverItemModel)
            {
                result = ((GroupDiscoverItemModel)model).ToViewModel();
            }

            return result;
        }
        /// <summary>
        /// A null group is ignored; otherwise this navigates to DiscoverItemsListViewModel with a
        /// NavObject carrying only the group's ItemType.
        /// </summary>
        private async Task OnSeeAllCommand(GroupedDiscoverItemViewModel viewModel)
        {
            if (viewModel == null)
            {
                return;
            }

            var parameter = new DiscoverItemsListViewModel.NavObject
            {
                ItemType = viewModel.ItemType
            };

            await this.Show<DiscoverItemsListViewModel>(parameter, true, true);
        }
    }
}
