/*
 * Drives the suggested section of the discover screen by subscribing to a discover feed query and
 * merging each emitted set of grouped models into GroupedDiscoverItems instead of rebuilding the
 * list. Two mergers work in layers: one pairs groups by ItemType, and the other pairs items inside
 * a group by Id. Each merger creates view models for new keys and updates matched ones. Appearing
 * subscribes again and starts the photo download queue, disappearing stops the queue, and retry
 * and refresh also subscribe again. IsRefreshing and ShowGeneralError follow the subscription's
 * error and completion callbacks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmHelpers;
using Obberio.Domain.Logging;
using Obberio.UI.Core.Collections;
using Obberio.UI.Core.Controls;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Services;
using Obberio.UI.Core.Views.Templates;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Discover
{
    public class SuggestedViewModel : BaseViewModel, ISegmentedViewModel
    {
        #region Properties

        bool _isVisible;
        public bool IsVisible
        {
            get => _isVisible;
            set
            {
                if (_isVisible == value)
                    return;

                _isVisible = value;
                OnPropertyChanged();
            }
        }

        bool _showGeneralError;
        public bool ShowGeneralError
        {
            get => _showGeneralError;
            set
            {
                if (_showGeneralError == value)
                    return;

                _showGeneralError = value;
                OnPropertyChanged();
            }
        }

        bool _isRefreshing;
        public bool IsRefreshing
        {
            get => _isRefreshing;
            set
            {
                if (_isRefreshing == value)
                    return;

                _isRefreshing = value;
                OnPropertyChanged();
            }
        }

        ObservableCollection<GroupedDiscoverItemViewModel> _groupedDiscoverItems = new ObservableCollection<GroupedDiscoverItemViewModel>();
        public ObservableCollection<GroupedDiscoverItemViewModel> GroupedDiscoverItems
        {
            get => _groupedDiscoverItems;
            set
            {
                if (Equals(GroupedDiscoverItems, value))
                    return;

                _groupedDiscoverItems = value;
                OnPropertyChanged();
            }
        }

        ICommand _seeAllCommand;
        public ICommand SeeAllCommand
        {
            get => _seeAllCommand;
            set
            {
                if (Equals(_seeAllCommand, value))
                    return;

                _seeAllCommand = value;
                OnPropertyChanged();
            }
        }

        ICommand _retryCommand;
        public ICommand RetryCommand
        {
            get => _retryCommand;
            set
            {
                if (Equals(_retryCommand, value))
                    return;

                _retryCommand = value;
                OnPropertyChanged();
            }
        }        

		ICommand _refreshCommand;
        public ICommand RefreshCommand
        {
            get => _refreshCommand;
            set
            {
                if (Equals(_refreshCommand, value))
                    return;

                _refreshCommand = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Fields

        readonly IPhotoService photoService;
        readonly IDiscoverItemsFeedQuery discoverItemFeedQuery;
        /// <summary>
        /// The callback is static because a field initializer cannot reference instance members.
        /// </summary>
        readonly ImageDownloadQueue<ItemViewModel> imageDownloadQueue = new ImageDownloadQueue<ItemViewModel>(OnDownloadPhoto);
        readonly ObservableCollectionMerger<GroupedDiscoverItemViewModel, GroupedDiscoverItemModel, DiscoverItemType> _groupMerger;
        readonly ObservableCollectionMerger<ItemViewModel, DiscoverItemModel, string> _groupItemMerger;
        readonly IDebugLogger debugLogger;
        /// <summary>
        /// Holds the current feed subscription so that a new subscribe can dispose the previous one
        /// first.
        /// </summary>
        IDisposable _itemsSubscription;

        #endregion

        #region Ctor

        public SuggestedViewModel(IPhotoService photoService,
                                  IDiscoverItemsFeedQuery discoverItemFeedQuery,
                                  IDebugLogger debugLogger)
        {
            this.photoService = photoService;
            this.discoverItemFeedQuery = discoverItemFeedQuery;
            this.debugLogger = debugLogger;
            // Replaces the field's initial collection with a range collection before any merge
            // runs.
            GroupedDiscoverItems = new ObservableRangeCollection<GroupedDiscoverItemViewModel>();

            SeeAllCommand = new Command<GroupedDiscoverItemViewModel>(async vm => await OnSeeAll(vm));
            RetryCommand = new Command(SubscribeToDiscoverFeed);
            RefreshCommand = new Command(OnRefresh);

            // Group-level merger: pairs by ItemType, builds new groups with
            // CreateGroupDiscoverItem and refreshes matched ones with UpdateDiscoverItems.
            _groupMerger = new ObservableCollectionMerger<GroupedDiscoverItemViewModel, GroupedDiscoverItemModel, DiscoverItemType>(
                vm => vm.ItemType,
                model => model.ItemType,
                CreateGroupDiscoverItem,
                UpdateDiscoverItems
            );

            // Item-level merger used inside each group: pairs by Id, so an item keeps its view
            // model across emissions as long as its Id stays the same.
            _groupItemMerger = new ObservableCollectionMerger<ItemViewModel, DiscoverItemModel, string>(
               vm => vm.Id,
               model => model.Id,
               CreateItemViewModel,
               UpdateItemViewModel
           );
        }

        #endregion

        #region Methods

        public void OnRefresh()
        {
            SubscribeToDiscoverFeed();
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // Each appearance replaces any earlier subscription with a fresh one from the query.
            SubscribeToDiscoverFeed();
            imageDownloadQueue.Start();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            imageDownloadQueue.Stop();
        }

        /// <summary>
        /// Groups are sorted by the numeric value of ItemType, so display order follows the enum
        /// rather than the order the query emits. For one configured white-label broker every group
        /// is kept. For all others the Competitions group is dropped before it reaches the merger.
        /// </summary>
        void Items_OnNext(IEnumerable<GroupedDiscoverItemModel> models)
        {
            if (AppConfig.Settings.WhiteLabelBroker == "LorriRel")
			{
                _groupMerger.Merge(GroupedDiscoverItems, models.OrderBy(m => (int)m.ItemType).ToList());
                return;
            }
            var list = models.Where(x => x.ItemType != DiscoverItemType.Competitions).OrderBy(m => (int)m.ItemType).ToList();
            _groupMerger.Merge(GroupedDiscoverItems, list);
        }


        void OnError(Exception ex)
        {
            IsRefreshing = false;
            // The compound OR only ever sets the flag. The error shows when the feed fails while
            // nothing is displayed, and a failure after data has arrived leaves the list and the
            // flag as they are. Within this class, only OnComplete clears it.
            ShowGeneralError |= !GroupedDiscoverItems.Any();
        }

        void SubscribeToDiscoverFeed()
        {
            // IsRefreshing goes back to false only in OnError or OnComplete, not on each OnNext.
            IsRefreshing = true;

            _itemsSubscription?.Dispose();
            // Callbacks are marshalled to the synchronization context captured at subscribe time,
            // so the bound collections are changed on the caller's context.
            _itemsSubscription = discoverItemFeedQuery.Get()
                                                      .ObserveOn(System.Threading.SynchronizationContext.Current)
                                                      .Subscribe(Items_OnNext, OnError, OnComplete);
        }

        void OnComplete()
        {
            IsRefreshing = false;
            ShowGeneralError = false;
        }

        GroupedDiscoverItemViewModel CreateGroupDiscoverItem(GroupedDiscoverItemModel discoverItem)
        {
            var results = new ObservableRangeCollection<ItemViewModel>(discoverItem.DiscoverItem.Select(CreateItemViewModel));

            var item = new GroupedDiscoverItemViewModel(results)
            {
                HeaderTitle = discoverItem.ItemType.ToTitle(),
                SeeAllCommand = SeeAllCommand,
                ItemType = discoverItem.ItemType
            };

            // Running the item merger on the new group passes the freshly created items to the
            // merger's update step as well, which is the same path later emissions use.
            UpdateDiscoverItems(discoverItem, item);

            return item;
        }

        void UpdateDiscoverItems(GroupedDiscoverItemModel discoverItem, GroupedDiscoverItemViewModel existing)
        {
            var list = discoverItem.DiscoverItem.ToList();
            _groupItemMerger.Merge(existing, list);
        }

        ItemViewModel CreateItemViewModel(DiscoverItemModel model)
		{
            // Models that are neither user nor group models produce null here.
            ItemViewModel item = null;
            if (model is UserDiscoverItemModel user)
            {
                item = user.ToViewModel(photoService, imageDownloadQueue, debugLogger);
            }
            if (model is GroupDiscoverItemModel group)
            {
                item = group.ToViewModel(photoService, imageDownloadQueue, debugLogger);
            }
            return item;
        }

        void UpdateItemViewModel(DiscoverItemModel model, ItemViewModel existing)
        {
            existing.UpdateViewModel(model);
        }

        async Task OnSeeAll(GroupedDiscoverItemViewModel viewModel)
        {
            // A null command parameter does nothing.
            if (viewModel == null)
                return;

            // The See All page receives only the ItemType to list.
            var nav = new DiscoverItemsListViewModel.NavObject
            {
                ItemType = viewModel.ItemType
            };

            await this.Show<DiscoverItemsListViewModel>(nav, true);
        }

        static async Task OnDownloadPhoto(ItemViewModel viewmodel)
        {
            await viewmodel?.DownloadPhoto();
        }

        #endregion
    }
}
