/*
 * Displays a feed of discover items for one item type and keeps the list current while the view is
 * visible. Showing the view subscribes to the query's observable for the current ItemType, and
 * hiding it disposes that subscription. The retry and refresh commands take the same path to
 * resubscribe. Each emission is turned into item view models that replace the whole list. A
 * failure raises the error flag only when nothing is listed, and both failure and completion clear
 * the refresh indicator.
 */
using MvvmHelpers;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Views.Templates;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading;
using System.Windows.Input;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Discover
{
    public class DiscoverItemsListViewModel : BaseViewModel
    {
        private Models.DiscoverItemType itemType;
        private bool showGeneralError;
        private bool isRefreshing;
        private ObservableRangeCollection<ItemViewModel> items = new ObservableRangeCollection<ItemViewModel>();
        private ICommand retryCommand;
        private ICommand refreshCommand;
        private readonly IDiscoverItemsFeedQuery discoverItemsFeedQuery;
        private IDisposable itemsSubscription;

        public Models.DiscoverItemType ItemType
        {
            get { return itemType; }
            set
            {
                if (itemType == value) return;
                itemType = value;
                OnPropertyChanged(nameof(ItemType));
            }
        }
        public bool ShowGeneralError
        {
            get { return showGeneralError; }
            set
            {
                if (showGeneralError == value) return;
                showGeneralError = value;
                OnPropertyChanged(nameof(ShowGeneralError));
            }
        }
        public bool IsRefreshing
        {
            get { return isRefreshing; }
            set
            {
                if (isRefreshing == value) return;
                isRefreshing = value;
                OnPropertyChanged(nameof(IsRefreshing));
            }
        }
        public ObservableRangeCollection<ItemViewModel> Items { 
            get
            {
                return items;
            }
            set
            {
                if (Equals(Items, value)) return;
                items = value;
                OnPropertyChanged(nameof(Items));
            } 
        }
        public ICommand RetryCommand
        {
            get { return retryCommand; }
            set
            {
                if (Equals(retryCommand, value)) return;
                retryCommand = value;
                OnPropertyChanged(nameof(RetryCommand));
            }
        }
        public ICommand RefreshCommand
        {
            get { return refreshCommand; }
            set
            {
                if (Equals(refreshCommand, value)) return;
                refreshCommand = value;
                OnPropertyChanged(nameof(RefreshCommand));
            }
        }

        public DiscoverItemsListViewModel(IDiscoverItemsFeedQuery discoverItemsFeedQuery)
        {
            this.discoverItemsFeedQuery = discoverItemsFeedQuery;
            // Retry and refresh both rebuild the subscription from scratch rather than re-reading
            // a cached result.
            RetryCommand = new Command(SubscribeToDiscoverItemsFeed);
            RefreshCommand = new Command(OnRefresh);
        }

        /// <summary>
        /// ItemType is only read when a subscription is made, so Init must run before the view
        /// appears; changing it later has no effect until the next appear, retry or refresh.
        /// </summary>
        public void Init(NavObject nav)
        {
            ItemType = nav.ItemType;
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            SubscribeToDiscoverItemsFeed();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            // The field is not cleared, so the next subscribe calls Dispose on this same object
            // again before replacing it.
            itemsSubscription?.Dispose();
        }

        private void SubscribeToDiscoverItemsFeed()
        {
            // Disposing first keeps a single live subscription, so an older feed cannot keep
            // writing into Items after a retry or refresh.
            itemsSubscription?.Dispose();
            // The synchronization context is captured when this runs, so callbacks are delivered
            // on the context of whichever thread made the call.
            itemsSubscription = discoverItemsFeedQuery.Get(ItemType)
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(groupedDiscoverItem =>
                {
                    var discoverItems = groupedDiscoverItem.DiscoverItem;
                    // Count() enumerates the sequence once just to size the list before the loop
                    // enumerates it again.
                    var items = new List<ItemViewModel>(discoverItems.Count());
                    foreach (var discoverItem in discoverItems)
                    {
                        // Items of any other model type are skipped and do not appear in the list.
                        if (discoverItem is Models.UserDiscoverItemModel UserDiscoverItemModel)
                        {
                            items.Add(UserDiscoverItemModel.ToViewModel());
                        }
                        if (discoverItem is Models.GroupDiscoverItemModel GroupDiscoverItemModel)
                        {
                            items.Add(GroupDiscoverItemModel.ToViewModel());
                        }
                    }

                    // Each emission is treated as the complete list, so earlier items are dropped
                    // rather than kept alongside the new ones.
                    Items.ReplaceRange(items);
                    ShowGeneralError = false;
                },
                ex =>
                {
                    // With |= the flag is only ever raised here, never cleared; a failed refresh
                    // while 12 items are shown leaves it unchanged, while a failure with an empty
                    // list sets it.
                    ShowGeneralError |= Items.Count == 0;
                    IsRefreshing = false;
                },
                () =>
                {
                    // The refresh indicator is cleared when the feed completes or fails.
                    IsRefreshing = false;
                });
        }

        /// <summary>
        /// The command parameter is ignored.
        /// </summary>
        private void OnRefresh(object obj)
        {
            SubscribeToDiscoverItemsFeed();
        }

        public class NavObject
        {
            public Obberio.UI.Core.Models.DiscoverItemType ItemType { get; set; }
        }
    }
}
