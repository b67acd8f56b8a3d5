/*
 * Shows one user's pending orders through an IncrementalListAdapter that owns the item collection.
 * The adapter is given functions for the first load, later refreshes and further pages, and for
 * turning order events into trade cards. It reports back through this class's observer methods,
 * which clear IsBusy and set the empty and error flags. Init must run with a user id before the
 * view appears. Each appearance loads or refreshes the list, and each disappearance drops the
 * adapter's subscription.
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
using Obberio.UI.Core.Views.Activity.Feed;
using Obberio.UI.Core.Views.Groups.List;
using Obberio.UI.Core.Views.UniversalTrade;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Profile.Position
{
    /// <summary>
    /// One user's pending orders, the middle tab of ProfileHistoryViewModel (ProfileOrderView): a
    /// list that loads in pages, like the open and closed position tabs beside it.
    /// </summary>
    public class ProfileOrderViewModel : BaseViewModel, IObserver<List<FeedEventModel>>, IActionableTrade, ISocialTrade
    {
        /// <summary>
        /// Starts true so the empty state does not show before the first result arrives.
        /// </summary>
        private bool hasAtLeastOneItem = true;
        public bool HasAtLeastOneItem { get => hasAtLeastOneItem; set => SetProperty(ref hasAtLeastOneItem, value); }
        private bool showGeneralError;
        public bool ShowGeneralError { get => showGeneralError; set => SetProperty(ref showGeneralError, value); }
        private bool shouldFollow;
        public bool ShouldFollow { get => shouldFollow; set => SetProperty(ref shouldFollow, value); }
        /// <summary>
        /// The list binds directly to the adapter's own collection.
        /// </summary>
        public ObservableCollection<BaseFeedItemViewModel> Items => incrementalAdapter.ViewModels;

        public ICommand MarketCommand { get; set; }
        public ICommand EditCommand { get; set; }
        public ICommand CloseCommand { get; set; }
        public ICommand CopyCommand { get; set; }
        public ICommand InverseCommand { get; set; }
        public ICommand DetailCommand { get; set; }
        public ICommand MoreCommand { get; set; }
        public ICommand ShareCommand { get; set; }
        public ICommand LikeCommand { get; set; }
        public ICommand CommentCommand { get; set; }
        public ICommand ProfileCommand { get; set; }
        public ICommand RefreshCommand { get; }
        public Command<ItemVisibilityEventArgs> ItemAppearingCommand { get; }
        public Command<ItemVisibilityEventArgs> ItemDisappearingCommand { get; }

        private readonly ISettingsService settingsService;
        private readonly IUserPendingOrderQuery userPendingOrderQuery;
        private readonly IncrementalListAdapter<BaseFeedItemViewModel, FeedEventModel, string> incrementalAdapter;
        private bool isFirstLoad;
        private string userId;

        public ProfileOrderViewModel(ISettingsService settingsService, ILikeCommand likeTradeCommand, IUserPendingOrderQuery userPendingOrderQuery)
        {
            this.settingsService = settingsService;
            this.userPendingOrderQuery = userPendingOrderQuery;
            RefreshCommand = new Command(LoadList);
            // Scrolling asks the adapter for more items only when no load is running; an item that
            // is not a feed view model arrives as null.
            ItemAppearingCommand = new Command<ItemVisibilityEventArgs>(e => { if (!IsBusy) incrementalAdapter.OnItemAppearing(e.Item as BaseFeedItemViewModel); });
            ItemDisappearingCommand = new Command<ItemVisibilityEventArgs>(e => { });
            this.SetupActionCommands();
            this.SetupSocialCommands(likeTradeCommand);
            // This instance is passed as the observer that receives the adapter's OnNext, OnError
            // and OnCompleted. The id selectors let the adapter match a view model to the model
            // with the same id.
            incrementalAdapter = new IncrementalListAdapter<BaseFeedItemViewModel, FeedEventModel, string>(
                CreateFeedItem, UpdateFeedItem, LoadListItems, RefreshListItems, LoadPageItems, this, 25,
                new EventDateTimeComparer(), vm => vm.Id, model => model.Id);
        }

        public void Init(string userId)
        {
            this.userId = userId;
            // Resets the adapter and marks the next LoadList as a full load instead of a refresh.
            incrementalAdapter.Init();
            isFirstLoad = true;
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            LoadList();
        }

        public override void OnViewDisappearing()
        {
            // The subscription is cleared before the base handling, so no results arrive for the
            // hidden view.
            incrementalAdapter.ClearSubscription();
            base.OnViewDisappearing();
        }

        private void LoadList()
        {
            // Busy is set before the IsLoading check, so a call made during a running load stays
            // busy until that load's OnCompleted or OnError clears it.
            IsBusy = true;
            if (incrementalAdapter.IsLoading)
            {
                return;
            }

            // Only the first load after Init fetches the full list; later appearances and
            // pull-to-refresh take the refresh path.
            if (isFirstLoad)
            {
                incrementalAdapter.LoadList();
            }
            else
            {
                incrementalAdapter.RefreshList(default);
            }

            isFirstLoad = false;
        }

        private IObservable<List<FeedEventModel>> LoadPageItems(string continuationToken, Direction direction, int pageSize)
        {
            // The continuation token is an item id, and that item's event time anchors the page
            // query. An id not in Items, or an item without an event time, gives an empty
            // observable, so no page is fetched.
            var date = Items?.FirstOrDefault(x => x.Id == continuationToken)?.EventTimeUtc;
            return date != null
                ? userPendingOrderQuery.GetPage(userId, date.Value, direction)
                : Observable.Empty<List<FeedEventModel>>();
        }

        /// <summary>
        /// Only order events are kept, so any other feed events from the query never reach the
        /// list.
        /// </summary>
        private IObservable<List<FeedEventModel>> LoadListItems() =>
            userPendingOrderQuery.GetList(userId).Select(x => x.Where(y => y is OrderFeedEventModel).ToList());

        private IObservable<List<FeedEventModel>> RefreshListItems() =>
            userPendingOrderQuery.GetRefreshList(userId).Select(x => x.Where(y => y is OrderFeedEventModel).ToList());

        private BaseFeedItemViewModel CreateFeedItem(FeedEventModel model)
        {
            // Non-order models yield no view model.
            if (!(model is OrderFeedEventModel orderModel))
            {
                return null;
            }

            // The current user's id is read once and used to set IsCurrentUser on both the card
            // and its trade.
            var currentUserId = settingsService.GetCurrentUserId();
            var viewmodel = new FeedTradeItemViewModel
            {
                Id = orderModel.Id,
                UserId = orderModel.UserId,
                FullName = orderModel.FullName,
                LastPhotoUpload = orderModel.LastPhotoUpload,
                IsCurrentUser = orderModel.UserId == currentUserId,
                Trade = new TradeItemViewModel
                {
                    CurrentUserId = currentUserId,
                    UserId = orderModel.UserId,
                    IsCurrentUser = orderModel.UserId == currentUserId,
                    FirstName = orderModel.FirstName,
                    FullName = orderModel.FullName,
                    ProductType = orderModel.ProductType,
                    ExecutionProvider = orderModel.ExecutionProvider,
                }
            };
            // New items reuse the update path, so a created card and a refreshed card get the same
            // time, description, trade and copy counter.
            UpdateFeedItem(orderModel, viewmodel);
            return viewmodel;
        }

        private void UpdateFeedItem(FeedEventModel model, BaseFeedItemViewModel viewmodel)
        {
            // A mismatched pair of types is ignored without changing anything.
            if (!(viewmodel is FeedTradeItemViewModel feedTradeItem) || !(model is OrderFeedEventModel orderModel))
            {
                return;
            }

            feedTradeItem.EventTimeUtc = model.EventTimeUtc;
            feedTradeItem.EventDescription = model.EventDescription;
            feedTradeItem.Trade?.UpdateFromOrder(orderModel);
            feedTradeItem.CopiedCounter = orderModel.CopiedCounter;
        }

        public void OnCompleted()
        {
            // Each completed load recomputes the empty state from the collection as it now stands.
            HasAtLeastOneItem = Items.Any();
            IsBusy = false;
        }

        public void OnNext(List<FeedEventModel> feedEvents)
        {
            // Any result clears the general error banner.
            ShowGeneralError = false;
        }

        public void OnError(Exception ex)
        {
            HasAtLeastOneItem = Items.Any();
            IsBusy = false;
            // An error message that contains "403" sets ShouldFollow instead of the general error
            // and is not logged.
            if (ex.Message.Contains("403"))
            {
                ShouldFollow = true;
                return;
            }

            // Every other error shows the banner and is logged.
            ShowGeneralError = true;
            ex.Log();
        }
    }
}
