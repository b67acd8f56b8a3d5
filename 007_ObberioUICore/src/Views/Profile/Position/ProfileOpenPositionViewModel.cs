/*
 * Shows one user's open trades as an incrementally loaded list and keeps prices current for the
 * trade rows on screen. An IncrementalListAdapter builds rows through CreateFeedItem and
 * UpdateFeedItem from data fetched by IUserOpenTradesQuery, and reports load results back through
 * this class's IObserver methods, which set the busy, empty and error flags. Appear and disappear
 * events from the list go into a blocking queue that a long-running task drains; that task
 * maintains the visible set and publishes snapshots of it. After a 500 ms throttle, those
 * snapshots replace the single price-stream subscription on the captured synchronization context.
 * Init supplies the user id the queries use, and OnViewAppearing and OnViewDisappearing start and
 * tear down the queue consumer, loading and pricing.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Obberio.Domain;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.Domain.Logging;
using Obberio.Domain.Streaming;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Models;
using Obberio.UI.Models;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Services;
using Obberio.UI.Core.Views.Activity.Feed;
using Obberio.UI.Core.Views.Groups.List;
using Obberio.UI.Core.Views.Trade;
using Obberio.UI.Core.Views.UniversalTrade;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Profile.Position
{
    /// <summary>
    /// Implementing IObserver lets the adapter, which is handed this instance, deliver load results
    /// to OnNext, OnError and OnCompleted.
    /// </summary>
    public class ProfileOpenPositionViewModel : BaseViewModel, IObserver<List<FeedEventModel>>, IActionableTrade,ISocialTrade
    {
        #region Properties

        /// <summary>
        /// Starts true so the empty state is not shown before the first load finishes; OnCompleted
        /// and OnError recompute it from Items.
        /// </summary>
        private bool hasAtLeastOneItem = true;
        public bool HasAtLeastOneItem
        {
            get => hasAtLeastOneItem;
            set
            {
                if (hasAtLeastOneItem == value)
                {
                    return;
                }
                hasAtLeastOneItem = value;
                OnPropertyChanged(nameof(HasAtLeastOneItem));
            }
        }

        /// <summary>
        /// Set by OnError for failures other than a 403 message, and cleared by OnNext whenever a
        /// batch arrives.
        /// </summary>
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
        /// Set only by OnError when the error message contains "403"; nothing in this class resets
        /// it.
        /// </summary>
        private bool shouldFollow;
        public bool ShouldFollow
        {
            get => shouldFollow;
            set
            {
                if (shouldFollow == value)
                {
                    return;
                }
                shouldFollow = value;
                OnPropertyChanged(nameof(ShouldFollow));
            }
        }

        /// <summary>
        /// The adapter owns this collection; this class only reads it, to price rows and to decide
        /// HasAtLeastOneItem.
        /// </summary>
        public ObservableCollection<BaseFeedItemViewModel> Items => incrementalAdapter.ViewModels;

        private ICommand marketCommand;
        public ICommand MarketCommand
        {
            get => marketCommand;
            set
            {
                if (Equals(marketCommand, value))
                {
                    return;
                }
                marketCommand = value;
                OnPropertyChanged(nameof(MarketCommand));
            }
        }

        private ICommand editCommand;
        public ICommand EditCommand
        {
            get => editCommand;
            set
            {
                if (Equals(editCommand, value))
                {
                    return;
                }
                editCommand = value;
                OnPropertyChanged(nameof(EditCommand));
            }
        }

        private ICommand closeCommand;
        public ICommand CloseCommand
        {
            get => closeCommand;
            set
            {
                if (Equals(closeCommand, value))
                {
                    return;
                }
                closeCommand = value;
                OnPropertyChanged(nameof(CloseCommand));
            }
        }

        private ICommand copyCommand;
        public ICommand CopyCommand
        {
            get => copyCommand;
            set
            {
                if (Equals(copyCommand, value))
                {
                    return;
                }
                copyCommand = value;
                OnPropertyChanged(nameof(CopyCommand));
            }
        }

        private ICommand inverseCommand;
        public ICommand InverseCommand
        {
            get => inverseCommand;
            set
            {
                if (Equals(inverseCommand, value))
                {
                    return;
                }
                inverseCommand = value;
                OnPropertyChanged(nameof(InverseCommand));
            }
        }

        private ICommand detailCommand;
        public ICommand DetailCommand
        {
            get => detailCommand;
            set
            {
                if (Equals(detailCommand, value))
                {
                    return;
                }
                detailCommand = value;
                OnPropertyChanged(nameof(DetailCommand));
            }
        }

        private ICommand moreCommand;
        public ICommand MoreCommand
        {
            get => moreCommand;
            set
            {
                if (Equals(moreCommand, value))
                {
                    return;
                }
                moreCommand = value;
                OnPropertyChanged(nameof(MoreCommand));
            }
        }

        private ICommand shareCommand;
        public ICommand ShareCommand
        {
            get => shareCommand;
            set
            {
                if (Equals(shareCommand, value))
                {
                    return;
                }
                shareCommand = value;
                OnPropertyChanged(nameof(ShareCommand));
            }
        }

        private ICommand likeCommand;
        public ICommand LikeCommand
        {
            get => likeCommand;
            set
            {
                if (Equals(likeCommand, value))
                {
                    return;
                }
                likeCommand = value;
                OnPropertyChanged(nameof(LikeCommand));
            }
        }

        private ICommand commentCommand;
        public ICommand CommentCommand
        {
            get => commentCommand;
            set
            {
                if (Equals(commentCommand, value))
                {
                    return;
                }
                commentCommand = value;
                OnPropertyChanged(nameof(CommentCommand));
            }
        }

        private ICommand profileCommand;
        public ICommand ProfileCommand
        {
            get => profileCommand;
            set
            {
                if (Equals(profileCommand, value))
                {
                    return;
                }
                profileCommand = value;
                OnPropertyChanged(nameof(ProfileCommand));
            }
        }

        private ICommand refreshCommand;
        public ICommand RefreshCommand
        {
            get => refreshCommand;
            set
            {
                if (Equals(refreshCommand,value))
                {
                    return;
                }
                refreshCommand = value;
                OnPropertyChanged(nameof(RefreshCommand));
            }
        }

        private ICommand retryCommand;
        public ICommand RetryCommand
        {
            get => retryCommand;
            set
            {
                if (Equals(retryCommand, value))
                {
                    return;
                }
                retryCommand = value;
                OnPropertyChanged(nameof(RetryCommand));
            }
        }

        /// <summary>
        /// Assigned once in the constructor; the list's appear events reach OnItemAppearing through
        /// it.
        /// </summary>
        private Command<ItemVisibilityEventArgs> itemAppearingCommand;
        public Command<ItemVisibilityEventArgs> ItemAppearingCommand
        {
            get => itemAppearingCommand;
            private set
            {
                if (Equals(ItemAppearingCommand, value))
                {
                    return;
                }
                itemAppearingCommand = value;
                OnPropertyChanged(nameof(ItemAppearingCommand));
            }
        }
        
        private Command<ItemVisibilityEventArgs> itemDisappearingCommand;
        public Command<ItemVisibilityEventArgs> ItemDisappearingCommand
        {
            get => itemDisappearingCommand;
            private set
            {
                if (Equals(ItemDisappearingCommand, value))
                {
                    return;
                }
                itemDisappearingCommand = value;
                OnPropertyChanged(nameof(ItemDisappearingCommand));
            }
        }
        #endregion
        
        #region Fields

        /// <summary>
        /// Created in the constructor, so Items is never backed by a null adapter after
        /// construction.
        /// </summary>
        private IncrementalListAdapter<BaseFeedItemViewModel, FeedEventModel, string> incrementalAdapter;
        private readonly IPriceStream priceStream;
        private readonly ISettingsService settingsService;
        private readonly IDebugLogger debugLogger;
        private readonly IUserOpenTradesQuery userOpenTradesQuery;
        /// <summary>
        /// Cancels the queue consumer; StartMonitoring creates a new source each time the view
        /// appears.
        /// </summary>
        private CancellationTokenSource cancellationToken;
        /// <summary>
        /// Belongs to the refresh started by the latest LoadList; OnViewDisappearing cancels it.
        /// </summary>
        private CancellationTokenSource refreshListCts;

        /// <summary>
        /// Fed from the queue thread by ProcessItemAppeared and read, after throttling, on the
        /// captured UI context.
        /// </summary>
        private Subject<List<BaseFeedItemViewModel>> visibleItemsSubject = new Subject<List<BaseFeedItemViewModel>>();
        /// <summary>
        /// True until the first LoadList after Init, which picks LoadList over RefreshList in the
        /// adapter.
        /// </summary>
        public bool isFirstLoad;
        string userId;
        /// <summary>
        /// Written only on the queue thread; other threads copy it under its own lock.
        /// </summary>
        private List<BaseFeedItemViewModel> visibleItems = new List<BaseFeedItemViewModel>();
        /// <summary>
        /// Producer side is the list's visibility commands, consumer side is ProcessQueue, so the
        /// UI thread never does the bookkeeping.
        /// </summary>
        private readonly BlockingCollection<FeedListViewModel.ItemVisibilityUpdate> queue = new BlockingCollection<FeedListViewModel.ItemVisibilityUpdate>();
        /// <summary>
        /// At most one price subscription exists at a time; each new visible set disposes the old
        /// one.
        /// </summary>
        private IDisposable pricesSubscription;
        private IDisposable visibleItemsSubscription;
        /// <summary>
        /// A burst of visibility changes closer together than this yields a single price
        /// resubscription.
        /// </summary>
        private static readonly TimeSpan visibilityThrottle = TimeSpan.FromMilliseconds(500);

        private IObservable<List<BaseFeedItemViewModel>> VisibleItemsUpdates => visibleItemsSubject;
        

        #endregion
        
        #region Ctor

        public ProfileOpenPositionViewModel(IPriceStream priceStream,
            ISettingsService settingsService,
            IDebugLogger debugLogger,
            ILikeCommand likeTradeCommand, IUserOpenTradesQuery userOpenTradesQuery)
        {
            this.priceStream = priceStream;
            this.settingsService = settingsService;
            this.debugLogger = debugLogger;
            this.userOpenTradesQuery = userOpenTradesQuery;
            RefreshCommand = new Command(OnRefreshCommand);
            RetryCommand = new Command(OnRetryCommand);
            ItemAppearingCommand = new Command<ItemVisibilityEventArgs>(OnItemAppearing);
            ItemDisappearingCommand = new Command<ItemVisibilityEventArgs>(OnItemDisappearing);
            this.SetupActionCommands();
            this.SetupSocialCommands(likeTradeCommand);
            // The last two lambdas key rows and models by Id, the same Id that CreateFeedItem
            // copies across; LoadPageItems treats the adapter's continuation token as such an Id.
            incrementalAdapter = new IncrementalListAdapter<BaseFeedItemViewModel, FeedEventModel, string>(CreateFeedItem,
                UpdateFeedItem,
                LoadListItems,
                RefreshListItems,
                LoadPageItems,
                this,
                25,
                new EventDateTimeComparer(),
                vm => vm.Id,
                model => model.Id
            );
            // SynchronizationContext.Current is read here, once, so price resubscriptions run on
            // the context of the thread that built this view model.
            visibleItemsSubscription = VisibleItemsUpdates
                .Throttle(visibilityThrottle)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(VisibilityMonitor_OnNext, VisibilityMonitor_OnError);
        }

        /// <summary>
        /// Resets isFirstLoad so the next LoadList does a full load rather than a refresh.
        /// </summary>
        public void Init(string userId)
        {
            this.userId = userId;
            incrementalAdapter.Init();
            isFirstLoad = true;
        }
        #endregion

        /// <summary>
        /// Starts the queue consumer before loading, so appear events raised while rows load are
        /// processed.
        /// </summary>
        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            StartMonitoring();
            LoadList();
            // OnViewDisappearing dropped the price subscription, so the visible set known from
            // before is replayed to restore pricing without waiting for a scroll.
            List<BaseFeedItemViewModel> visibleSnapshot;
            lock (visibleItems) { visibleSnapshot = new List<BaseFeedItemViewModel>(visibleItems); }
            VisibilityMonitor_OnNext(visibleSnapshot);
        }
        /// <summary>
        /// Stops the in-flight refresh, the queue consumer, the adapter's feed and pricing;
        /// visibleItems is kept for the replay on the next appearance.
        /// </summary>
        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            refreshListCts?.Cancel();
            StopMonitoring();
            ClearFeedSubscription();
            pricesSubscription?.Dispose();
            pricesSubscription = null;
        }

        #region Public

        private void ClearFeedSubscription()
        {
            incrementalAdapter.ClearSubscription();
        }

        #endregion

        #region Private

        /// <summary>
        /// Rebuilds pricing for the given rows: it collects the markets of open, unfilled trades
        /// and swaps in one new price-stream subscription for them.
        /// </summary>
        private void VisibilityMonitor_OnNext(List<BaseFeedItemViewModel> newVisibleItems)
        {
            // An empty snapshot leaves the existing price subscription in place.
            if (!newVisibleItems.Any()) { return; }

            var monitorPriceModels = new List<PriceRequestModel>();
            // visibleItems is changed on the queue thread, so callers pass a snapshot of it and
            // iteration runs over a copy.
            foreach (var item in new List<BaseFeedItemViewModel>(newVisibleItems))
            {
                if (item == null) { continue; }
                
                var eventTimeDisplay = item.EventTimeDisplay;
                
                // Only trade rows need prices, and closed or filled trades no longer move.
                if (!(item is FeedTradeItemViewModel feedTradeItemViewModel)
                    || feedTradeItemViewModel.Trade.IsClosed
                    || feedTradeItemViewModel.Trade.IsOrderFilled)
                {
                    continue;
                }

                monitorPriceModels.Add(new PriceRequestModel
                {
                    MarketId = feedTradeItemViewModel.Trade.MarketId,
                    ExecutionProvider = feedTradeItemViewModel.Trade.ExecutionProvider
                });
            }


            // Only the market ids are passed to the price stream.
            var marketIdsToMonitor = monitorPriceModels.Select(m => m.MarketId).ToList();
            // Disposing first ensures markets that scrolled out of view stop producing updates.
            pricesSubscription?.Dispose();
            // SelectMany flattens each batch into single updates; subscription work goes to the
            // default scheduler, while results come back on the captured context where the rows'
            // properties are set.
            pricesSubscription = priceStream.Subscribe(marketIdsToMonitor)
                .SelectMany(m => m)
                .Where(m => m != null)
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(update =>
                {
                    if (update == null) { return; }
                    if (Items == null || !Items.Any()) { return; }
                    // Matching runs over all of Items, not only the visible snapshot, so every
                    // open row on that market is updated; for example, two open trades on one
                    // market both receive one update.
                    var feedTradeItems = Items
                        .OfType<FeedTradeItemViewModel>()
                        .Where(t => string.Equals(t.Trade.MarketId, update.MarketId, StringComparison.Ordinal))
                        .Where(t => !t.Trade.IsClosed);
                    debugLogger.WriteLine($"price received for maketId = {update.MarketId}");
                    foreach (var t in feedTradeItems)
                    {
                        if (t.Trade.IsOrderFilled) { continue; }
                        // Down trades are priced at the buy side and every other direction at the
                        // sell side, the price they would close at. For example, Sell 1.10 and Buy
                        // 1.12 give a Down trade a CurrentPrice of 1.12.
                        var price = t.Trade.TradeDirection == EnuTradeDirection.Sell ? update.Buy : update.Sell;
                        t.Trade.CurrentPrice = price;
                        
                        // Bid and ask are only overwritten when present, so a one-sided update
                        // keeps the last known other side, whereas CurrentPrice takes the chosen
                        // side even when it is null.
                        if (update.Sell.HasValue)
                        {
                            t.Trade.SellPrice = update.Sell;
                        }
                        if (update.Buy.HasValue)
                        {
                            t.Trade.BuyPrice = update.Buy;
                        }

                        t.Trade.PriceId = update.PriceId;
                    }
                },
                    ex =>
                    {
                        debugLogger.WriteLine($"Pricestream error: {ex.Message}");
                    });
        }

        private void VisibilityMonitor_OnError(Exception ex)
        {
            debugLogger.WriteLine($"Visibility montior error: {ex.Message}");
        }
        /// <summary>
        /// IsBusy is set before the IsLoading check, so a call during a load still shows busy until
        /// OnCompleted clears it.
        /// </summary>
        private void LoadList()
        {
            IsBusy = true;
            if (incrementalAdapter.IsLoading) { return; }

            if (isFirstLoad)
            {
                incrementalAdapter.LoadList();
            }
            else
            {
                // Each refresh gets its own token, so cancelling from OnViewDisappearing affects
                // only the latest refresh.
                refreshListCts?.Dispose();
                refreshListCts = new CancellationTokenSource();
                incrementalAdapter.RefreshList(refreshListCts.Token);
            }

            isFirstLoad = false;
        }
        /// <summary>
        /// The continuation token is a row Id; its EventTimeUtc and the direction select the next
        /// page. An Id not found in Items yields an empty page instead of a query.
        /// </summary>
        private IObservable<List<FeedEventModel>> LoadPageItems(string continuationToken, Direction direction, int pageSize)
        {
            var lastItemDate = Items?.FirstOrDefault(x => x.Id == continuationToken)?.EventTimeUtc;
            if (!lastItemDate.HasValue)
            {
                return Observable.Empty<List<FeedEventModel>>();
            }
            
            return userOpenTradesQuery.GetPage(userId, lastItemDate.Value, direction);
        } 
        /// <summary>
        /// Non-trade events are dropped here, so CreateFeedItem only returns null for models that
        /// bypass this filter.
        /// </summary>
        private IObservable<List<FeedEventModel>> LoadListItems()
        {
            return userOpenTradesQuery.GetList(userId).Select(x => x.Where(y => y is TradeFeedEventModel).ToList());
        }

        /// <summary>
        /// Same trade-only filter as LoadListItems, applied to the refresh query.
        /// </summary>
        private IObservable<List<FeedEventModel>> RefreshListItems()
        {
            return userOpenTradesQuery.GetRefreshList(userId).Select(x => x.Where(y => y is TradeFeedEventModel).ToList());
        }

        /// <summary>
        /// Fixed identity fields are set once here; everything that can change is left to
        /// UpdateFeedItem, so creation and later updates fill rows the same way.
        /// </summary>
        private BaseFeedItemViewModel CreateFeedItem(FeedEventModel model)
        {
            if (!(model is TradeFeedEventModel x)) { return null; }

            // Read once per row and compared to the event's UserId to mark the current user's own
            // trades on both the row and its trade.
            var currentUserId = settingsService.GetCurrentUserId();
            var viewmodel = new FeedTradeItemViewModel
            {
                Id = x.Id,
                UserId = x.UserId,
                FullName = x.FullName,
                LastPhotoUpload = x.LastPhotoUpload,
                IsCurrentUser = x.UserId == currentUserId,
                Trade = new TradeItemViewModel
                {
                    CurrentUserId = currentUserId,
                    UserId = x.UserId,
                    IsCurrentUser = x.UserId == currentUserId,
                    FirstName = x.FirstName,
                    FullName = x.FullName,
                    ProductType = x.ProductType,
                    ExecutionProvider = x.ExecutionProvider
                }
            };
            UpdateFeedItem(x, viewmodel);
            return viewmodel;
        }

        /// <summary>
        /// Time and description apply to any event type; trade fields and the copy counter only
        /// when the model is a TradeFeedEventModel. Rows of other types are left untouched.
        /// </summary>
        private void UpdateFeedItem(FeedEventModel model, BaseFeedItemViewModel viewmodel)
        {
            if (!(viewmodel is FeedTradeItemViewModel feedTradeItemViewModel)) { return; }

            feedTradeItemViewModel.EventTimeUtc = model.EventTimeUtc;
            feedTradeItemViewModel.EventDescription = model.EventDescription;

            if (!(model is TradeFeedEventModel tradeFeedEventModel)) { return; }

            feedTradeItemViewModel.Trade.UpdateFromTrade(tradeFeedEventModel);
            feedTradeItemViewModel.CopiedCounter = tradeFeedEventModel.CopiedCounter;
        }

        /// <summary>
        /// Every appearance is queued for the visible-set bookkeeping; the adapter is only told
        /// when no load is running, so rows appearing during a load are not passed on.
        /// </summary>
        public void OnItemAppearing(ItemVisibilityEventArgs eventArgs)
        {
            if (!(eventArgs.Item is BaseViewModel feedViewModel)) { return; }

            queue.Add(new FeedListViewModel.ItemVisibilityUpdate
            {
                IsVisible = true,
                FeedViewModel = feedViewModel
            });
            if (IsBusy) { return; }
            incrementalAdapter.OnItemAppearing(eventArgs.Item as BaseFeedItemViewModel);
        }

        /// <summary>
        /// Disappearing rows only leave the visible set; the adapter is not notified.
        /// </summary>
        public void OnItemDisappearing(ItemVisibilityEventArgs eventArgs)
        {
            if (!(eventArgs.Item is BaseViewModel feedViewModel)) { return; }

            queue.Add(new FeedListViewModel.ItemVisibilityUpdate
            {
                IsVisible = false,
                FeedViewModel = feedViewModel
            });
        }

        /// <summary>
        /// When the adapter is already loading, IsBusy is cleared and no second load starts.
        /// </summary>
        private void OnRefreshCommand()
        {
            if (incrementalAdapter.IsLoading)
            {
                IsBusy = false;
                return;
            }

            try
            {
                LoadList();
            }
            catch (Exception ex)
            {
                // A failure in LoadList is logged and not rethrown, so the command does not fault.
                debugLogger.WriteLine($"Unable to refresh feed, Message: {ex.Message}");
            }
        }

        /// <summary>
        /// Retry goes through the same path as refresh, including the already-loading guard.
        /// </summary>
        private void OnRetryCommand()
        {
            OnRefreshCommand();
        }

        private static async Task OnPhotoDownload(IUserIdPhoto viewmodel)
        {
            if (viewmodel == null) { return; }
            await viewmodel.DownloadPhoto();
        }

        /// <summary>
        /// Called when a load finishes; the empty state depends on whatever rows the adapter holds
        /// at that point.
        /// </summary>
        public void OnCompleted()
        {
            HasAtLeastOneItem = Items.Any();
            IsBusy = false;
        }

        /// <summary>
        /// Rows are built by the adapter; a delivered batch only means the last load worked, so the
        /// error flag is cleared.
        /// </summary>
        public void OnNext(List<FeedEventModel> feedEvents)
        {
            ShowGeneralError = false;
        }
        
        /// <summary>
        /// HasAtLeastOneItem is recomputed so rows loaded before the failure stay visible.
        /// </summary>
        public void OnError(Exception ex)
        {
            HasAtLeastOneItem = Items.Any();
            
            // A message containing "403" shows the follow prompt instead of the general error and
            // is not logged.
            if (ex.Message.Contains("403"))
            {
                ShouldFollow = true;
            }
            else
            {
                ShowGeneralError = true;
                ex.Log();
            }
        }
        /// <summary>
        /// Called from OnViewAppearing; LongRunning gives the blocking consumer its own thread
        /// rather than a pool thread.
        /// </summary>
        public void StartMonitoring()
        {
            cancellationToken = new CancellationTokenSource();
            Task.Factory.StartNew(ProcessQueue, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Cancelling the token ends the blocking wait in ProcessQueue with an
        /// OperationCanceledException, which ProcessQueue catches.
        /// </summary>
        public void StopMonitoring()
        {
            cancellationToken?.Cancel();
        }

        /// <summary>
        /// Blocks until an update arrives or cancellation; updates still queued at cancellation
        /// stay in the queue for the next consumer.
        /// </summary>
        private void ProcessQueue()
        {
            try
            {
                foreach (var item in queue.GetConsumingEnumerable(cancellationToken.Token))
                {
                    // Covers cancellation that arrives after an item has already been taken from
                    // the queue.
                    if (cancellationToken.IsCancellationRequested) { return; }

                    ProcessItemAppeared(item);
                }
            }
            catch (OperationCanceledException)
            {
                // no op
            }
        }

        /// <summary>
        /// Applies one appear or disappear to visibleItems and publishes a copy. For example, rows
        /// appearing at 0, 100 and 200 ms give three snapshots, but the 500 ms throttle passes only
        /// the last, holding all three rows, at about 700 ms.
        /// </summary>
        private void ProcessItemAppeared(FeedListViewModel.ItemVisibilityUpdate update)
        {
            if (!(update.FeedViewModel is BaseFeedItemViewModel feedItemViewModel)) { return; }

            if (update.IsVisible)
            {
                // A repeated appearance, or a disappearance of a row not in the set, changes
                // nothing and publishes no snapshot.
                if (visibleItems.Contains(feedItemViewModel)) { return; }
                lock (visibleItems) { visibleItems.Add(feedItemViewModel); }
            }
            else
            {
                if (!visibleItems.Contains(feedItemViewModel)) { return; }
                lock (visibleItems) { visibleItems.Remove(feedItemViewModel); }
            }

            // A snapshot is emitted, not the live list instance. Subscribers copy it before
            // iterating.
            visibleItemsSubject.OnNext(new List<BaseFeedItemViewModel>(visibleItems));
        }
        #endregion
    }
}
