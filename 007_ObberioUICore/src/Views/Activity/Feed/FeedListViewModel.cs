/*
 * Drives the activity feed through an IncrementalListAdapter, which owns the rows and the loading.
 * This model supplies how rows are built and updated from feed events and how an older page is
 * fetched. It is also the adapter's observer, setting the loading, refreshing, empty and error
 * flags. Appearing loads or refreshes the list and reads the unread-notification summary for the
 * bell icon; disappearing drops the adapter's subscription. Only trade events become rows, and
 * other events are ignored.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;
using System.Windows.Input;
using Obberio.Domain;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Views.Discover;
using Obberio.UI.Core.Views.Groups.List;
using Obberio.UI.Core.Views.UniversalTrade;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Activity.Feed
{
    /// <summary>
    /// The activity feed list: the trades of the user and of the traders the user follows
    /// (IFeedQuery), newest first, the next older page once the list nears its end, refreshed by
    /// pull. The rows' commands are the feed's trade actions. The profile position lists queue
    /// their rows' visibility changes as its ItemVisibilityUpdate.
    /// </summary>
    public class FeedListViewModel : BaseViewModel, IObserver<List<FeedEventModel>>, IActionableTrade, ISocialTrade
    {
        /// <summary>
        /// Message carrying a feed row's view model and whether that row is now visible.
        /// </summary>
        public class ItemVisibilityUpdate
        {
            public bool IsVisible { get; set; }
            public BaseViewModel FeedViewModel { get; set; }
        }

        /// <summary>
        /// Size of each older page; a page shorter than this tells the adapter the list has ended.
        /// </summary>
        private const int PageSize = 20;
        private readonly IFeedQuery feedQuery;
        private readonly INotificationListQuery notificationListQuery;
        private readonly ISettingsService settingsService;
        private readonly IncrementalListAdapter<BaseFeedItemViewModel, FeedEventModel, string> incrementalAdapter;
        /// <summary>
        /// The first Load uses the adapter's LoadList, and every later one uses RefreshList.
        /// </summary>
        private bool isFirstLoad = true;

        public FeedListViewModel(IFeedQuery feedQuery, INotificationListQuery notificationListQuery, ISettingsService settingsService,
            ILikeCommand likeCommand, IInviteCommand inviteCommand)
        {
            this.feedQuery = feedQuery;
            this.notificationListQuery = notificationListQuery;
            this.settingsService = settingsService;
            RefreshCommand = new Command(Load);
            // Passes the current last row, so the adapter's check that the appearing item is the
            // last one always passes here; only its empty, loading and end-of-list checks apply.
            NextPageCommand = new Command(() => incrementalAdapter.OnItemAppearing(FeedItems.LastOrDefault()));
            DiscoverCommand = new Command(async () => await Show<DiscoverViewModel>());
            InviteCommand = new Command(async () => await inviteCommand.Execute(Resources.AppInviteText));
            NotificationsCommand = new Command(async () => await Show<NotificationListViewModel>());
            this.SetupActionCommands();
            this.SetupSocialCommands(likeCommand);
            // Rows are keyed by Id on both the model and view model side and ordered newest first
            // by EventDateTimeComparer, and this model observes every load.
            incrementalAdapter = new IncrementalListAdapter<BaseFeedItemViewModel, FeedEventModel, string>(CreateFeedItem,
                UpdateFeedItem,
                feedQuery.GetList,
                feedQuery.GetRefreshList,
                LoadPage,
                this,
                PageSize,
                new EventDateTimeComparer(),
                vm => vm.Id,
                model => model.Id);
        }

        public ObservableCollection<BaseFeedItemViewModel> FeedItems => incrementalAdapter.ViewModels;

        public ICommand RefreshCommand { get; }
        public ICommand NextPageCommand { get; }
        public ICommand DiscoverCommand { get; }
        public ICommand InviteCommand { get; }
        public ICommand NotificationsCommand { get; }

        public ICommand MarketCommand { get; set; }
        public ICommand EditCommand { get; set; }
        public ICommand CloseCommand { get; set; }
        public ICommand CopyCommand { get; set; }
        public ICommand InverseCommand { get; set; }
        public ICommand DetailCommand { get; set; }
        public ICommand ProfileCommand { get; set; }
        public ICommand MoreCommand { get; set; }
        public ICommand ShareCommand { get; set; }
        public ICommand LikeCommand { get; set; }
        public ICommand CommentCommand { get; set; }

        private bool isRefreshing;
        public bool IsRefreshing
        {
            get => isRefreshing;
            set => SetProperty(ref isRefreshing, value);
        }

        private bool isLoading;
        public bool IsLoading
        {
            get => isLoading;
            set => SetProperty(ref isLoading, value);
        }

        /// <summary>
        /// Starts true so the empty state is not shown before the first load completes.
        /// </summary>
        private bool hasAtLeastOneItem = true;
        public bool HasAtLeastOneItem
        {
            get => hasAtLeastOneItem;
            set => SetProperty(ref hasAtLeastOneItem, value);
        }

        private bool isError;
        public bool IsError
        {
            get => isError;
            set => SetProperty(ref isError, value);
        }

        private string notificationIcon = "notifications";
        public string NotificationIcon
        {
            get => notificationIcon;
            set => SetProperty(ref notificationIcon, value);
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            Load();
            // A null summary, or one without unread items, shows the plain icon. The update is
            // posted to the main thread because the subscription does not switch threads itself.
            notificationListQuery.GetSummary()
                .Subscribe(summary => Device.BeginInvokeOnMainThread(() => NotificationIcon = summary?.HasUnread == true ? "notifications_unread" : "notifications"),
                    ex => ex.Log());
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            incrementalAdapter.ClearSubscription();
        }

        /// <summary>
        /// The first appearance loads the list (cached, then fetched); later ones and a pull
        /// refresh it in place.
        /// </summary>
        private void Load()
        {
            // While a load is in flight, a pull refresh only stops its spinner; the running load
            // carries on, and its completion resets the other flags.
            if (incrementalAdapter.IsLoading)
            {
                IsRefreshing = false;
                return;
            }

            // The full-page loading indicator shows only when there are no rows yet; once rows
            // exist, the pull spinner alone shows progress.
            IsLoading = FeedItems.Count == 0;
            if (isFirstLoad)
            {
                incrementalAdapter.LoadList();
            }
            else
            {
                incrementalAdapter.RefreshList(System.Threading.CancellationToken.None);
            }

            isFirstLoad = false;
        }

        /// <summary>
        /// The continuation token is the last row's Id; the page holds the events before that
        /// row's time.
        /// </summary>
        private IObservable<List<FeedEventModel>> LoadPage(string continuationToken, Direction direction, int pageSize)
        {
            // The token is a row Id. An Id no longer in the list gives an empty page, which
            // completes at once and so clears the loading flags through OnCompleted.
            var lastItemDate = FeedItems.FirstOrDefault(x => x.Id == continuationToken)?.EventTimeUtc;
            return lastItemDate.HasValue
                ? feedQuery.GetPage(lastItemDate.Value, direction, pageSize)
                : Observable.Empty<List<FeedEventModel>>();
        }

        private BaseFeedItemViewModel CreateFeedItem(FeedEventModel model)
        {
            // Only trade events have a row (FeedListDataTemplateSelector's trade template).
            if (!(model is TradeFeedEventModel trade)) { return null; }

            // IsCurrentUser is set on both the row and its trade from the same id comparison.
            var currentUserId = settingsService.GetCurrentUserId();
            var viewmodel = new FeedTradeItemViewModel
            {
                Id = trade.Id,
                UserId = trade.UserId,
                FullName = trade.FullName,
                LastPhotoUpload = trade.LastPhotoUpload,
                IsCurrentUser = trade.UserId == currentUserId,
                Trade = new TradeItemViewModel
                {
                    CurrentUserId = currentUserId,
                    UserId = trade.UserId,
                    IsCurrentUser = trade.UserId == currentUserId,
                    FirstName = trade.FirstName,
                    FullName = trade.FullName,
                    ProductType = trade.ProductType,
                    ExecutionProvider = trade.ExecutionProvider
                }
            };
            // The changing fields are filled by UpdateFeedItem, the same step a refresh applies to
            // an existing row.
            UpdateFeedItem(trade, viewmodel);
            return viewmodel;
        }

        private void UpdateFeedItem(FeedEventModel model, BaseFeedItemViewModel viewmodel)
        {
            // Both the row and the event must be trade types; anything else is left unchanged.
            if (!(viewmodel is FeedTradeItemViewModel item) || !(model is TradeFeedEventModel trade)) { return; }

            item.EventTimeUtc = trade.EventTimeUtc;
            item.EventDescription = trade.EventDescription;
            item.Trade.UpdateFromTrade(trade);
            item.CopiedCounter = trade.CopiedCounter;
        }

        public void OnNext(List<FeedEventModel> value)
        {
            // Any arriving batch, even an empty one, clears a previous error.
            IsError = false;
        }

        public void OnError(Exception error)
        {
            IsError = true;
            error.Log();
            // An error also ends the load, so the indicators are reset the same way as on
            // completion.
            OnCompleted();
        }

        public void OnCompleted()
        {
            // Whether rows exist is judged after the merge, so the empty state reflects the whole
            // list rather than the last batch.
            HasAtLeastOneItem = FeedItems.Any();
            IsLoading = false;
            IsRefreshing = false;
        }
    }
}
