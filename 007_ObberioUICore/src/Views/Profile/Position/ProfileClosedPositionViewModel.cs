/*
 * Shows the closed trades of one profile user as a paged feed list and tracks which rows are on
 * screen. Init stores the user id, and the adapter's load, refresh and page callbacks pass it to
 * the closed-trades query, so Init must run before the view appears. The adapter turns each trade
 * event into a FeedTradeItemViewModel and reports progress back through this class's IObserver
 * members, which update the busy, empty and error flags. Row appear and disappear events go into a
 * blocking queue. A long-running task drains that queue into the visible-items list and publishes
 * it to a subject, which is throttled and handed to the visibility monitor.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Obberio.Domain;
using Obberio.Domain.Logging;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Views.Activity.Feed;
using Obberio.UI.Core.Views.Groups.List;
using Obberio.UI.Core.Views.Trade;
using Obberio.UI.Core.Views.UniversalTrade;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Profile.Position {
    public class ProfileClosedPositionViewModel : BaseViewModel, IObserver<List<FeedEventModel>>, ISocialTrade, IActionableTrade {
        private bool noItemsPresent = true;
        /// <summary>
        /// Starts true, and after each completed or failed load it is set to whether Items holds
        /// any entry.
        /// </summary>
        public bool HasAtLeastOneItem { get => this.noItemsPresent; set => this.SetProperty(ref this.noItemsPresent, value); }
        private bool hasGeneralError;
        public bool ShowGeneralError { get => this.hasGeneralError; set => this.SetProperty(ref this.hasGeneralError, value); }
        /// <summary>
        /// The adapter owns this collection, so rows are added, updated and ordered only through
        /// its create and update callbacks.
        /// </summary>
        public ObservableCollection<BaseFeedItemViewModel> Items => this.incrementalAdapter.ViewModels;

        private ICommand marketCommand;
        private ICommand editCommand;
        private ICommand closeCommand;
        private ICommand copyCommand;
        private ICommand inverseCommand;
        private ICommand detailCommand;
        private ICommand moreCommand;
        private ICommand shareCommand;
        private ICommand likeCommand;
        private ICommand commentCommand;
        private ICommand profileCommand;
        private ICommand refreshCommand;
        private ICommand retryCommand;
        private Command<ItemVisibilityEventArgs> itemAppearingCommand;
        private Command<ItemVisibilityEventArgs> itemDisappearingCommand;

        public ICommand MarketCommand { get => this.marketCommand; set => this.SetProperty(ref this.marketCommand, value); }
        public ICommand EditCommand { get => this.editCommand; set => this.SetProperty(ref this.editCommand, value); }
        public ICommand CloseCommand { get => this.closeCommand; set => this.SetProperty(ref this.closeCommand, value); }
        public ICommand CopyCommand { get => this.copyCommand; set => this.SetProperty(ref this.copyCommand, value); }
        public ICommand InverseCommand { get => this.inverseCommand; set => this.SetProperty(ref this.inverseCommand, value); }
        public ICommand DetailCommand { get => this.detailCommand; set => this.SetProperty(ref this.detailCommand, value); }
        public ICommand MoreCommand { get => this.moreCommand; set => this.SetProperty(ref this.moreCommand, value); }
        public ICommand ShareCommand { get => this.shareCommand; set => this.SetProperty(ref this.shareCommand, value); }
        public ICommand LikeCommand { get => this.likeCommand; set => this.SetProperty(ref this.likeCommand, value); }
        public ICommand CommentCommand { get => this.commentCommand; set => this.SetProperty(ref this.commentCommand, value); }
        public ICommand ProfileCommand { get => this.profileCommand; set => this.SetProperty(ref this.profileCommand, value); }
        public ICommand RefreshCommand { get => this.refreshCommand; set => this.SetProperty(ref this.refreshCommand, value); }
        public ICommand RetryCommand { get => this.retryCommand; set => this.SetProperty(ref this.retryCommand, value); }
        public Command<ItemVisibilityEventArgs> ItemAppearingCommand { get => this.itemAppearingCommand; private set => this.SetProperty(ref this.itemAppearingCommand, value); }
        public Command<ItemVisibilityEventArgs> ItemDisappearingCommand { get => this.itemDisappearingCommand; private set => this.SetProperty(ref this.itemDisappearingCommand, value); }

        /// <summary>
        /// Each change in the visible rows is pushed here as the same visibleItems instance, not a
        /// copy.
        /// </summary>
        private IObservable<List<BaseFeedItemViewModel>> VisibleItemsUpdates => this.visibleItemsSubject;
        private readonly Subject<List<BaseFeedItemViewModel>> visibleItemsSubject = new Subject<List<BaseFeedItemViewModel>>();
        /// <summary>
        /// Changed only by ProcessItemAppeared on the queue task, and holds each row at most once.
        /// </summary>
        private List<BaseFeedItemViewModel> visibleItems = new List<BaseFeedItemViewModel>();
        /// <summary>
        /// Buffers visibility events from the UI thread until ProcessQueue takes them. Events added
        /// while monitoring is stopped stay queued and are handled after the next StartMonitoring.
        /// </summary>
        private readonly BlockingCollection<FeedListViewModel.ItemVisibilityUpdate> queue = new BlockingCollection<FeedListViewModel.ItemVisibilityUpdate>();

        private readonly ISettingsService settingsService;
        private readonly IDebugLogger debugLogger;
        private readonly IUserClosedTradesQuery userClosedTradesQuery;
        /// <summary>
        /// Its item type is the row view model, its model type is the feed event and its key type
        /// is string, with Id used as the key for both rows and events.
        /// </summary>
        private readonly IncrementalListAdapter<BaseFeedItemViewModel, FeedEventModel, string> incrementalAdapter;

        private readonly IDisposable visibleItemsSubscription;
        private static readonly TimeSpan visibilityThrottle = TimeSpan.FromMilliseconds(500);

        private CancellationTokenSource? cancellationToken;
        private CancellationTokenSource? refreshListCts;

        private Task? task;

        /// <summary>
        /// Set true by Init and cleared by the first LoadList, so that the first appearance does a
        /// full load and later appearances do a refresh.
        /// </summary>
        public bool isFirstLoad;
        private string? userId;

        /// <summary>
        /// The adapter is built here with a page size of 25, this instance as the observer of load
        /// results, EventDateTimeComparer for ordering, and Id as the key of both rows and models.
        /// </summary>
        public ProfileClosedPositionViewModel(
        ISettingsService settingsService,
        IDebugLogger debugLogger,
        ILikeCommand likeTradeCommand,
        IUserClosedTradesQuery userClosedTradesQuery) {
            this.settingsService = settingsService;
            this.debugLogger = debugLogger;
            this.userClosedTradesQuery = userClosedTradesQuery;

            this.RefreshCommand = new Command(this.OnRefreshCommand);
            this.RetryCommand = new Command(this.OnRetryCommand);

            this.ItemAppearingCommand = new Command<ItemVisibilityEventArgs>(this.OnItemAppearing);
            this.ItemDisappearingCommand = new Command<ItemVisibilityEventArgs>(this.OnItemDisappearing);
            this.SetupActionCommands();
            this.SetupSocialCommands(likeTradeCommand);

            //Create Adapter
            this.incrementalAdapter = new IncrementalListAdapter<BaseFeedItemViewModel, FeedEventModel, string>(
                this.CreateFeedItem,
                this.UpdateFeedItem,
                this.LoadListItems,
                this.RefreshListItems,
                this.LoadPageItems,
                this,
                25,
                new EventDateTimeComparer(),
                vm => vm.Id!, model => model.Id!);

            // Throttle passes on a list only after 500 ms go by with no newer one. ObserveOn moves
            // delivery to the synchronization context that is current while the constructor runs,
            // instead of the queue task's thread.
            this.visibleItemsSubscription = this.VisibleItemsUpdates
            .Throttle(visibilityThrottle)
            .ObserveOn(SynchronizationContext.Current)
            .Subscribe(this.VisibilityMonitor_OnNext, this.VisibilityMonitor_OnError);
        }

        public void Init(string userId) {
            this.userId = userId;
            this.incrementalAdapter.Init();
            this.isFirstLoad = true;
        }

        public override void OnViewAppearing() {
            base.OnViewAppearing();

            //Enable queue processing and start monitoring
            this.StartMonitoring();
            // Monitoring starts before the load, so rows that appear while the list fills are
            // queued and processed.
            this.LoadList();
            // Re-runs the monitor right away on the rows already known, without waiting for new
            // visibility events.
            this.VisibilityMonitor_OnNext(this.visibleItems);
        }

        public override void OnViewDisappearing() {
            // Cancels an unfinished refresh so it does not keep running after the page has left
            // the screen.
            this.refreshListCts?.Cancel();
            this.StopMonitoring();
            this.ClearFeedSubscription();
            base.OnViewDisappearing();
        }

        private void ClearFeedSubscription() {
            this.incrementalAdapter.ClearSubscription();
        }

        #region Visibility monitor

        /// <summary>
        /// Returns at once when the list is null or empty. Otherwise it collects the market ids of
        /// visible trades that use the current execution provider, are not closed and are not yet
        /// filled.
        /// </summary>
        private void VisibilityMonitor_OnNext(List<BaseFeedItemViewModel>? newVisibleItems) {
            if (!(newVisibleItems?.Any()).GetValueOrDefault()) {
                return;
            }

            var toMonitor = new List<string>();

            // Iterates over a copy, because the queue task can add to or remove from the passed
            // list while this runs.
            foreach (var item in new List<BaseFeedItemViewModel?>(newVisibleItems!)) {
                if (item == null) {
                    continue;
                }

                // Reads EventTimeDisplay and discards the value, so that its getter runs for each
                // visible row.
                var _ = item.EventTimeDisplay;

                if (!(item is FeedTradeItemViewModel trade)) {
                    continue;
                }

                if (trade.Trade!.ExecutionProvider != this.settingsService.GetExecutionProvider()) {
                    continue;
                }

                if (trade.Trade.IsClosed) {
                    continue;
                }

                if (trade.Trade.IsOrderFilled) {
                    continue;
                }

                toMonitor.Add(trade.Trade.MarketId!);
            }
        }

        private void VisibilityMonitor_OnError(Exception? ex) {
            ex?.Log();
        }

        #endregion

        #region Adapter

        private void LoadList() {
            // IsBusy is set before the loading check, so it stays true until OnCompleted or
            // OnError clears it, even when this call returns early.
            this.IsBusy = true;

            if (this.incrementalAdapter.IsLoading) {
                return;
            }

            if (this.isFirstLoad) {
                this.incrementalAdapter.LoadList();
            } else {
                // Each refresh gets a new token source, and the previous one is disposed here
                // because it is no longer needed.
                this.refreshListCts?.Dispose();
                this.refreshListCts = new CancellationTokenSource();
                this.incrementalAdapter.RefreshList(this.refreshListCts.Token);
            }

            this.isFirstLoad = false;
        }

        /// <summary>
        /// The continuation token is a row Id, and the query pages from that row's event time. For
        /// example, if the token matches a row dated 10:00, the page is requested from 10:00 in the
        /// given direction. If no row matches, an empty observable is returned and the adapter gets
        /// no further page.
        /// </summary>
        private IObservable<List<FeedEventModel>> LoadPageItems(string continuationToken, Direction direction, int pageSize) {
            var date = this.Items?.FirstOrDefault(x => x.Id == continuationToken)?.EventTimeUtc;
            if (date != null) {
                return this.userClosedTradesQuery.GetPage(this.userId, date.Value, direction);
            }
            return Observable.Empty<List<FeedEventModel>>();
        }

        /// <summary>
        /// Drops any event that is not a trade event, so CreateFeedItem receives only trade events
        /// from this source.
        /// </summary>
        private IObservable<List<FeedEventModel>> LoadListItems() {
            return this.userClosedTradesQuery
            .GetList(this.userId)
            .Select(x => x.Where(y => y is TradeFeedEventModel).ToList());
        }

        private IObservable<List<FeedEventModel>> RefreshListItems() {
            return this.userClosedTradesQuery
            .GetRefreshList(this.userId)
            .Select(x => x.Where(y => y is TradeFeedEventModel).ToList());
        }

        /// <summary>
        /// Returns null for events that are not trade events. Identity fields and the current-user
        /// flag are set once here, and UpdateFeedItem then fills the fields that can change.
        /// </summary>
        private BaseFeedItemViewModel? CreateFeedItem(FeedEventModel model) {
            if (!(model is TradeFeedEventModel tradeModel)) {
                return null;
            }
            var currentUserId = this.settingsService.GetCurrentUserId();
            var viewmodel = new FeedTradeItemViewModel {
                Id = tradeModel.Id,
                UserId = tradeModel.UserId,
                FullName = tradeModel.FullName,
                LastPhotoUpload = tradeModel.LastPhotoUpload,
                IsCurrentUser = tradeModel.UserId == currentUserId,
                Trade = new TradeItemViewModel {
                    CurrentUserId = currentUserId,
                    UserId = tradeModel.UserId,
                    IsCurrentUser = tradeModel.UserId == currentUserId,
                    FirstName = tradeModel.FirstName,
                    FullName = tradeModel.FullName,
                    ProductType = tradeModel.ProductType,
                    ExecutionProvider = tradeModel.ExecutionProvider,
                }
            };

            this.UpdateFeedItem(tradeModel, viewmodel);
            return viewmodel;
        }

        /// <summary>
        /// Event time and description are copied for any event type. The trade details and copy
        /// counter are copied only when the event is a trade event.
        /// </summary>
        private void UpdateFeedItem(FeedEventModel model, BaseFeedItemViewModel viewmodel) {
            if (!(viewmodel is FeedTradeItemViewModel feedTradeItem)) {
                return;
            }
            feedTradeItem.EventTimeUtc = model.EventTimeUtc;
            feedTradeItem.EventDescription = model.EventDescription;

            if (!(model is TradeFeedEventModel tradeModel)) {
                return;
            }

            feedTradeItem.Trade?.UpdateFromTrade(tradeModel);
            feedTradeItem.CopiedCounter = tradeModel.CopiedCounter;
        }

        public void OnItemAppearing(ItemVisibilityEventArgs eventArgs) {
            if (!(eventArgs.Item is BaseViewModel item)) {
                return;
            }

            // Every appearing row is queued for visibility tracking, even while a refresh is
            // running.
            this.queue.Add(new FeedListViewModel.ItemVisibilityUpdate { IsVisible = true, FeedViewModel = item });

            //We are refreshing the list, stop pagination
            if (this.IsBusy) {
                return;
            }

            // Lets the adapter decide whether this row is near the end of the list and a new page
            // should be loaded.
            this.incrementalAdapter.OnItemAppearing(eventArgs.Item as BaseFeedItemViewModel);
        }

        public void OnItemDisappearing(ItemVisibilityEventArgs eventArgs) {
            if (!(eventArgs.Item is BaseViewModel item)) {
                return;
            }

            // Only a row that is a BaseViewModel is queued, and ProcessItemAppeared later ignores
            // rows that are not feed items.
            this.queue.Add(new FeedListViewModel.ItemVisibilityUpdate { IsVisible = false, FeedViewModel = eventArgs.Item as BaseViewModel });
        }

        #endregion

        #region Commands

        /// <summary>
        /// When a page load is in progress, the refresh is skipped and IsBusy is cleared.
        /// Exceptions from LoadList are logged and not rethrown.
        /// </summary>
        private void OnRefreshCommand() {
            //Stop a refresh if we are currently paging
            if (this.incrementalAdapter.IsLoading) {
                this.IsBusy = false;
                return;
            }
            try {
                this.LoadList();
            } catch (Exception e) {
                this.debugLogger.WriteLine("Unable to refresh feed, Message: " + e.Message);
            }
        }

        /// <summary>
        /// Retry uses the same path as refresh, including the skip while the adapter is loading.
        /// </summary>
        private void OnRetryCommand() {
            this.OnRefreshCommand();
        }

        /// <summary>
        /// Does nothing for a null view model.
        /// </summary>
        private static async Task OnPhotoDownload(IUserIdPhoto? viewmodel) {
            if (viewmodel != null) {
                await viewmodel.DownloadPhoto();
            }
        }

        #endregion

        #region IObserver implementation

        public void OnCompleted() {
            //Checks if there are items
            this.HasAtLeastOneItem = this.Items.Any();
            this.IsBusy = false;
        }

        /// <summary>
        /// A batch arriving means loading works again, so any earlier error banner is hidden.
        /// </summary>
        public void OnNext(List<FeedEventModel> feedEvents) {
            this.ShowGeneralError = false;
        }

        /// <summary>
        /// The busy and empty flags are updated before the message check, so they change even for
        /// the skipped case. A message containing the text "403" neither shows the error flag nor
        /// is logged.
        /// </summary>
        public void OnError(Exception ex) {
            this.HasAtLeastOneItem = this.Items.Any();
            this.IsBusy = false;
            if (ex.Message.Contains("403")) {
                return;
            }
            this.ShowGeneralError = true;
            ex.Log();
        }

        #endregion


        //Monitor if item appeared or disappeared
        public void StartMonitoring() {
            // A new token source is created on each start. StopMonitoring cancels only the one
            // created most recently.
            this.cancellationToken = new CancellationTokenSource();
            this.task = Task.Factory.StartNew(this.ProcessQueue, TaskCreationOptions.LongRunning);
        }

        //Cancel monitoring
        public void StopMonitoring() {
            this.cancellationToken?.Cancel();
        }

        //Monitor item appearing and disappearing
        private void ProcessQueue() {
            try {
                // GetConsumingEnumerable blocks until an update arrives or the token is cancelled,
                // and a cancel throws OperationCanceledException, which ends the task quietly. The
                // extra check stops an update that was taken just as cancellation was requested.
                foreach (var visibilityUpdate in this.queue.GetConsumingEnumerable(this.cancellationToken!.Token)) {
                    if (this.cancellationToken.IsCancellationRequested) {
                        return;
                    }

                    this.ProcessItemAppeared(visibilityUpdate);
                }

            } catch (OperationCanceledException) {
                //Canceled monitoring
            }
        }

        /// <summary>
        /// Runs on the queue task. Duplicate appear events and disappear events for rows that are
        /// not tracked return early, so the subject is notified only when the set of visible rows
        /// actually changes.
        /// </summary>
        private void ProcessItemAppeared(FeedListViewModel.ItemVisibilityUpdate update) {
            if (!(update.FeedViewModel is BaseFeedItemViewModel viewModel)) {
                return;
            }


            if (update.IsVisible) {
                if (this.visibleItems.Contains(viewModel)) {
                    return;
                }
                this.visibleItems.Add(viewModel);
            } else {
                if (!this.visibleItems.Contains(viewModel)) {
                    return;
                }
                this.visibleItems.Remove(viewModel);
            }

            this.visibleItemsSubject.OnNext(this.visibleItems);
        }
    }
}
