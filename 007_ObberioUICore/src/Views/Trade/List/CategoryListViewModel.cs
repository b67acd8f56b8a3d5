/*
 * Drives a page that lists trade categories under one parent category and searches markets by
 * name. The SearchQuery setter raises SearchQueryChanged, which the Rx pipeline built in the
 * constructor throttles and de-duplicates before turning it into OnSearch calls; Results_OnNext
 * then copies each result into SearchResults. Init stores the parent category and group, and each
 * OnViewAppearing reloads TradeListItems through LoadCategories, whose subscription
 * OnViewDisappearing ends. Selecting an item opens a market page, another CategoryListViewModel
 * for a category with children, or a markets list for a leaf category, passing the group id along
 * each time.
 */
using FluentValidation;
using MvvmHelpers;
using MvvmHelpers.Commands;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel.Design;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Command = Xamarin.Forms.Command;
using Unity;

namespace Obberio.UI.Core.Views.Trade.List
{
    public class CategoryListViewModel : BaseViewModel
    {
        private string searchQueryText;
        public string SearchQuery
        {
            get => searchQueryText;
            set
            {
                // Text that has not changed returns here, so SearchQueryChanged fires only for
                // real edits and the search pipeline sees no extra events.
                if (string.Equals(searchQueryText, value, StringComparison.Ordinal))
                {
                    return;
                }

                searchQueryText = value;

                // The event is raised before PropertyChanged, and it is the only input of the
                // search pipeline wired in the constructor.
                OnSearchQueryChanged();
                OnPropertyChanged(nameof(SearchQuery));
            }
        }

        private bool showSearch;
        public bool ShowSearch
        {
            get => showSearch;
            set
            {
                if (showSearch == value)
                {
                    return;
                }

                showSearch = value;
                OnPropertyChanged(nameof(ShowSearch));
            }
        }

        private bool showSearchError;
        public bool ShowSearchError
        {
            get => showSearchError;
            set
            {
                if (showSearchError == value)
                {
                    return;
                }

                showSearchError = value;
                OnPropertyChanged(nameof(ShowSearchError));
            }
        }

        private bool searchResultsHasItems;
        public bool SearchResultsHasItems
        {
            get => searchResultsHasItems;
            set
            {
                if (searchResultsHasItems == value)
                {
                    return;
                }

                searchResultsHasItems = value;
                OnPropertyChanged(nameof(SearchResultsHasItems));
            }
        }

        private bool showGeneralError;
        public bool ShowGeneralError
        {
            get => showGeneralError;
            set
            {
                if (showGeneralError == value)
                {
                    return;
                }

                showGeneralError = value;
                OnPropertyChanged(nameof(ShowGeneralError));
            }
        }

        /// <summary>
        /// The same instance is cleared and refilled by Results_OnNext and CancelSearch, so
        /// bindings keep pointing at one collection.
        /// </summary>
        private ObservableRangeCollection<TradeListItem> searchResults = new ObservableRangeCollection<TradeListItem>();
        public ObservableRangeCollection<TradeListItem> SearchResults
        {
            get => searchResults;
            set
            {
                if (Equals(SearchResults, value))
                {
                    return;
                }

                searchResults = value;
                OnPropertyChanged(nameof(SearchResults));
            }
        }

        /// <summary>
        /// Filled in place by LoadCategories. It also tells the error handler there whether
        /// anything is already on screen.
        /// </summary>
        private ObservableRangeCollection<TradeListItem> tradeListItems = new ObservableRangeCollection<TradeListItem>();
        public ObservableRangeCollection<TradeListItem> TradeListItems
        {
            get => tradeListItems;
            set
            {
                if (Equals(TradeListItems, value))
                {
                    return;
                }

                tradeListItems = value;
                OnPropertyChanged(nameof(TradeListItems));
            }
        }

        private System.Windows.Input.ICommand showWatchlistCommand;
        public System.Windows.Input.ICommand ShowWatchlistCommand
        {
            get => showWatchlistCommand;
            set
            {
                if (Equals(showWatchlistCommand, value))
                {
                    return;
                }

                showWatchlistCommand = value;
                OnPropertyChanged(nameof(ShowWatchlistCommand));
            }
        }

        private System.Windows.Input.ICommand searchActiveCommand;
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
                OnPropertyChanged(nameof(SearchActiveCommand));
            }
        }

        private System.Windows.Input.ICommand searchPlaceholderCommand;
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
                OnPropertyChanged(nameof(SearchPlaceholderCommand));
            }
        }

        private System.Windows.Input.ICommand searchCancelledCommand;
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
                OnPropertyChanged(nameof(SearchCancelledCommand));
            }
        }

        private System.Windows.Input.ICommand marketCategorySelectedCommand;
        public System.Windows.Input.ICommand MarketCategorySelectedCommand
        {
            get => marketCategorySelectedCommand;
            set
            {
                if (Equals(marketCategorySelectedCommand, value))
                {
                    return;
                }

                marketCategorySelectedCommand = value;
                OnPropertyChanged(nameof(MarketCategorySelectedCommand));
            }
        }

        /// <summary>
        /// Only this class assigns it; the constructor points it at LoadCategories so a failed load
        /// can be retried.
        /// </summary>
        private System.Windows.Input.ICommand retryCommand;
        public System.Windows.Input.ICommand RetryCommand
        {
            get => retryCommand;
            private set
            {
                if (Equals(retryCommand, value))
                {
                    return;
                }

                retryCommand = value;
                OnPropertyChanged(nameof(RetryCommand));
            }
        }

        private string executionProvider;
        public string ExecutionProvider
        {
            get => executionProvider;
            set
            {
                if (string.Equals(executionProvider, value, StringComparison.Ordinal))
                {
                    return;
                }

                executionProvider = value;

                OnPropertyChanged(nameof(ExecutionProvider));
            }
        }

        private readonly IMarketSearchQuery searchQuery;
        private readonly ICategoryQuery categoryQuery;
        /// <summary>
        /// Assigned once in the constructor, so the search pipeline lasts as long as the view model
        /// and is not tied to the view appearing.
        /// </summary>
        private readonly IDisposable resultsSubscription;

        private string postTradesToGroupId;
        private string parentCategoryId;

        /// <summary>
        /// Replaced on every LoadCategories call and disposed when the view disappears.
        /// </summary>
        private IDisposable categoriesSubscription;
        /// <summary>
        /// The last non-empty category list. OnMarketCategorySelected looks up the selected item's
        /// full model here.
        /// </summary>
        private List<MarketCategoryModel> cachedMarketDetails;

        public CategoryListViewModel(
            IMarketSearchQuery searchQuery,
            ICategoryQuery categoryQuery)
        {
            this.searchQuery = searchQuery;
            this.categoryQuery = categoryQuery;
            this.resultsSubscription?.Dispose();

            // Example: typing "e", "eu" and "eur" with pauses under 700 ms yields one search for
            // "eur". Typing "eur " afterwards trims to "eur", which DistinctUntilChanged drops.
            // Switch unsubscribes from the previous FromAsync when a newer term arrives, which
            // cancels that term's token. ObserveOn reads SynchronizationContext.Current once here,
            // so results are delivered on the context that was current while the constructor ran.
            this.resultsSubscription = Observable
            .FromEventPattern(
                ev => this.SearchQueryChanged += ev,
                ev => this.SearchQueryChanged -= ev)
            .Select(_ => this.SearchQuery?.Trim())
            .Throttle(TimeSpan.FromMilliseconds(700))
            .DistinctUntilChanged()
            .Select(term => Observable
                .FromAsync(cancellationToken => this.OnSearch(term, cancellationToken)))
            .Switch()
            .ObserveOn(SynchronizationContext.Current)
            .Subscribe(this.Results_OnNext);

            this.SearchActiveCommand = new Command(this.ActivateSearch);
            // The placeholder and cancel commands share CancelSearch, so both leave the same
            // cleared search state.
            this.SearchPlaceholderCommand = new Command(this.CancelSearch);
            this.SearchCancelledCommand = new Command(this.CancelSearch);
            this.RetryCommand = new Command(this.LoadCategories);
            // The CanExecute check and the IsBusy guard inside the handler both block a second
            // selection while navigation is running.
            this.MarketCategorySelectedCommand = new AsyncCommand<TradeListItem>(this.OnMarketCategorySelected, _ => !this.IsBusy);
        }

        /// <summary>
        /// Copies the navigation values that LoadCategories and the selection handler read, so it
        /// needs to run before the view appears. ExecutionProvider goes through its property so
        /// that bindings are notified.
        /// </summary>
        public void Init(CategoryListViewModel.NavObj parameter)
        {
            parentCategoryId = parameter.ParentCategoryId;
            postTradesToGroupId = parameter.PostTradesToGroupId;
            ExecutionProvider = parameter.ExecutionProvider;
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // Categories are fetched again on every appearance; LoadCategories disposes any
            // earlier subscription first.
            LoadCategories();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            // Only the category feed stops while the page is hidden; the search subscription keeps
            // running.
            categoriesSubscription?.Dispose();
        }

        /// <summary>
        /// Resubscribes to the category query for parentCategoryId, and every callback runs on the
        /// UI synchronization context.
        /// </summary>
        private void LoadCategories()
        {
            categoriesSubscription?.Dispose();
            categoriesSubscription = categoryQuery.Get(parentCategoryId).ObserveOn(SynchronizationContext.Current)
                .Subscribe(categories=> {
                    // A null or empty emission changes nothing, so the previous list and cache
                    // stay in place.
                    if (categories == null || !categories.Any())
                    {
                        return;
                    }
                    // The cache and the displayed items come from the same emission, so every id
                    // shown can be found in the cache.
                    cachedMarketDetails = categories?.ToList();
                    var items = categories
                        .Select(c => new TradeListItem { Id = c.MarketCategoryId, Name = c.Name, TradeListItemType = TradeListItemType.Category })
                        .ToList();

                    this.TradeListItems.Clear();
                    // Clearing and then adding a range replaces the contents without swapping the
                    // collection the view is bound to.
                    this.TradeListItems.AddRange(items, NotifyCollectionChangedAction.Add);
                }, _ =>
                {
                    // An error after a successful load keeps the stale list on screen and shows no
                    // error. The flag is raised only when nothing is displayed.
                    if (TradeListItems.Any())
                    {
                        return;
                    }

                    ShowGeneralError = true;
                }, () =>
                {
                    // Only completion clears the error flag. A successful emission or a retry
                    // leaves it as it was.
                    ShowGeneralError = false;
                });
        }

        /// <summary>
        /// Called once per distinct, throttled term, with a token that Switch cancels when a newer
        /// term arrives.
        /// </summary>
        private async Task<List<MarketSearchResultModel>> OnSearch(string term, CancellationToken token)
        {
            // Each new search starts by hiding the previous term's error.
            this.ShowSearchError = false;

            // A blank term, such as the empty string CancelSearch sets, yields an empty list
            // without a query, which then clears SearchResults.
            if (string.IsNullOrWhiteSpace(term))
            {
                return new List<MarketSearchResultModel>();
            }

            // Every failure is turned into an empty list, because an exception escaping here would
            // end the search subscription and no later term would be searched.
            try
            {
                return (await this.searchQuery.Get(term, token)).ToList();
            }
            catch
            {
                // A search that Switch cancelled for a newer term shows no error; the flag is the
                // newer term's.
                if (!token.IsCancellationRequested)
                {
                    this.ShowSearchError = true;
                }

                return new List<MarketSearchResultModel>();
            }
        }

        /// <summary>
        /// Runs on the captured context. Example: three hits give three Market items and
        /// SearchResultsHasItems true; zero hits empty the list and set it false.
        /// </summary>
        private void Results_OnNext(List<MarketSearchResultModel> results)
        {
            this.SearchResults.Clear();
            this.SearchResults.AddRange(
                results.Select(this.CreateSearchResult).ToList(),
                NotifyCollectionChangedAction.Add);
            this.SearchResultsHasItems = results.Count > 0;
        }

        /// <summary>
        /// Search hits are always markets, and each keeps its own execution provider for the market
        /// page to receive.
        /// </summary>
        private TradeListItem CreateSearchResult(MarketSearchResultModel source)
        {
            return new TradeListItem
            {
                Id = source.Id,
                Name = source.Name,
                TradeListItemType = TradeListItemType.Market,
                ExecutionProvider = source.ExecutionProvider
            };
        }

        /// <summary>
        /// Used as the Rx event source that the constructor subscribes to.
        /// </summary>
        public event EventHandler SearchQueryChanged;

        private void OnSearchQueryChanged()
        {
            this.SearchQueryChanged?.Invoke(this, EventArgs.Empty);
        }

        private void ActivateSearch()
        {
            this.ShowSearch = true;
        }

        /// <summary>
        /// Resets all visible search state at once. Setting SearchQuery to empty also raises the
        /// change event unless the query was already empty, and that event later runs a blank
        /// search which returns no results.
        /// </summary>
        private void CancelSearch()
        {
            this.ShowSearch = false;
            this.SearchResults.Clear();
            this.SearchResultsHasItems = false;
            this.ShowSearchError = false;
            this.SearchQuery = string.Empty;
        }

        /// <summary>
        /// IsBusy is set before the first await and reset in finally, so early returns and
        /// exceptions both release it.
        /// </summary>
        private async Task OnMarketCategorySelected(TradeListItem item)
        {
            if (IsBusy) return;
            IsBusy = true;

            try
            {
                // on market selected...
                if (item.TradeListItemType == TradeListItemType.Market)
                {
                    // On UWP a market opens a different page. That page gets no execution provider
                    // and receives the group as FromGroupId. Device throws where Xamarin.Forms never
                    // started (the MAUI head), which is no UWP app.
                    if(Application.Current != null && Device.RuntimePlatform == Device.UWP)
                    {
                        await this.Show<MarketTradeViewModel>(new MarketTradeNavParameter
                        {
                            MarketId = item.Id,
                            MarketName = item.Name,
                            FromGroupId = postTradesToGroupId
                        }, true, true);
                        return;
                    }

                    await this.Show<MarketViewModel>(new MarketViewModel.NavParameter()
                    {
                        MarketId = item.Id,
                        MarketName = item.Name,
                        GroupId = postTradesToGroupId,
                        ExecutionProvider = item.ExecutionProvider
                    }, true, true);
                    return;
                }

                // on catgory selected..
                // Providers that do not support subcategories show all markets from the category being selected.
                var category = cachedMarketDetails?.FirstOrDefault(c => c.MarketCategoryId == item.Id)
                    ?? cachedMarketDetails
                    .Where(c => c.Subcategories != null)
                    .SelectMany(c => c.Subcategories)?
                    .FirstOrDefault(sc => sc.MarketCategoryId == item.Id);

                // An id found neither among top-level categories nor among their direct
                // subcategories opens nothing.
                if (category == null)
                {
                    return;
                }

                // A category with children opens another list of this same type for that category,
                // and the next level uses the category's execution provider rather than this
                // page's.
                if (category.HasChildren)
                {
                    await this.Show<CategoryListViewModel>(new CategoryListViewModel.NavObj()
                    {
                        ParentCategoryId = item.Id,
                        PostTradesToGroupId = postTradesToGroupId,
                        ExecutionProvider = category.ExecutionProvider
                    }, true, true);
                    return;
                }

                // A leaf category opens its markets list, carrying the category's name, id and
                // provider along with the group.
                var parameter = new MarketsListViewModel.NavParameter()
                {
                    CategoryName = category.Name,
                    CategoryId = category.MarketCategoryId,
                    PostTradesToGroupId = postTradesToGroupId,
                    ExecutionProvider= category.ExecutionProvider
                };

                await this.Show<MarketsListViewModel>(parameter, true, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Navigation parameter that Init reads when this page is opened, including by this class
        /// itself for subcategories.
        /// </summary>
        public class NavObj
        {
            public string ParentCategoryId { get; set; }
            public string PostTradesToGroupId { get; set; }

            public string ExecutionProvider { get; set; }
        }
    }
}
