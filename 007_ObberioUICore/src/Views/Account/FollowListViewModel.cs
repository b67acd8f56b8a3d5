/*
 * Shows either the users someone follows or that user's followers, chosen by the navigation object
 * passed to Init, and loads them through IFollowsQuery whenever the view appears or the user
 * refreshes or retries. LoadItems runs the query on a background scheduler and delivers results on
 * the caller's synchronization context, where the callbacks update the bound flags and merge users
 * into Items. At most one query subscription is held: it is disposed before each new load and when
 * the view disappears. Init must run before the view appears, since LoadItems reads navobj without
 * a null check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Windows.Input;
using MvvmHelpers.Commands;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Extensions;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Views.Templates;

namespace Obberio.UI.Core.Views.Account {
    public class FollowListViewModel : BaseViewModel {
        /// <summary>
        /// Starts true so the page is visible before the first load finishes.
        /// </summary>
        bool _showPage = true;
        private ObservableMergeCollection<UserItemViewModel> _items = new ObservableMergeCollection<UserItemViewModel>();
        private ICommand _retryCommand;
        private ICommand _refreshCommand;
        private bool _isRefreshing;
        private bool _showGeneralError;
        private bool _showEmptyPlaceholder;
        private bool _following;
        private readonly IFollowsQuery followsQuery;
        /// <summary>
        /// The current query subscription, replaced on every load and disposed when the view
        /// disappears.
        /// </summary>
        private IDisposable followsSubscription;
        private NavObj navobj;

        public ICommand RetryCommand {
            get => _retryCommand;
            set {
                if (Equals(_retryCommand, value)) return;
                _retryCommand = value;
                OnPropertyChanged();
            }
        }

        public ICommand RefreshCommand {
            get => _refreshCommand;
            set {
                if (Equals(_refreshCommand, value)) return;
                _refreshCommand = value;
                OnPropertyChanged();
            }
        }

        public ICommand DiscoverCommand { get; }

        public bool IsRefreshing {
            get => _isRefreshing;
            set {
                if (_isRefreshing == value) return;
                _isRefreshing = value;
                OnPropertyChanged();
            }
        }

        public bool ShowGeneralError {
            get => _showGeneralError;
            set {
                if (_showGeneralError == value) return;
                _showGeneralError = value;
                OnPropertyChanged();
            }
        }

        public bool ShowEmptyPlaceholder {
            get => _showEmptyPlaceholder;
            set {
                if (_showEmptyPlaceholder == value) return;
                _showEmptyPlaceholder = value;
                OnPropertyChanged();
            }
        }

        public bool Following {
            get => _following;
            set {
                if (_following == value) return;
                _following = value;
                OnPropertyChanged();
            }
        }

        public bool ShowPage {
            get => _showPage;
            set {
                if (_showPage == value) return;
                _showPage = value;
                OnPropertyChanged();
            }
        }

        public ObservableMergeCollection<UserItemViewModel> Items {
            get => _items;
            set {
                if (Equals(Items, value)) return;
                _items = value;
                OnPropertyChanged();
            }
        }

        public FollowListViewModel(IFollowsQuery followsQuery) {
            this.followsQuery = followsQuery;

            RefreshCommand = new Command(OnRefresh);
            RetryCommand = new Command(OnRetry);
            DiscoverCommand = new AsyncCommand(OnFollow);
        }

        public void Init(NavObj navobj) {
            this.navobj = navobj;

            // Only the bindable copy; LoadItems reads navobj.Following, so changing this property
            // later does not switch which query runs.
            Following = navobj.Following;
        }

        public override void OnViewAppearing() {
            base.OnViewAppearing();

            // Reloads on every appearance while Items keeps its contents, so each result is merged
            // into what is already shown.
            LoadItems();
        }

        public override void OnViewDisappearing() {
            base.OnViewDisappearing();

            // Stops callbacks while hidden; the null-conditional covers a view that disappears
            // before any load started.
            followsSubscription?.Dispose();
        }

        void LoadItems() {
            void OnNext(List<FollowsQuery.User> users) {
                // An empty result skips the merge, but OnComplete recomputes the placeholder from
                // Items: with 3 users from an earlier load, this sets it true and OnComplete sets
                // it back to false.
                if (!users.Any()) {
                    ShowEmptyPlaceholder = true;
                    return;
                }

                // Each user becomes a new item view model; items are matched on Id and ordered by
                // full name.
                Items.Merge(users.Select(CreateViewModel).ToList(), (existing, merged) => existing.Id == merged.Id,
                                CollectionExtensions.OrderByFullName);
            }

            void OnError(Exception ex) {
                IsBusy = false;
                IsRefreshing = false;

                // With items already on screen the failure is silent and the list stays; only the
                // busy and refresh flags are cleared.
                if (Items.Any())
                    return;

                ShowGeneralError = true;
                ShowPage = false;
                ShowEmptyPlaceholder = false;
            }

            // Visibility follows Items: a non-empty list shows the page and hides the placeholder,
            // an empty one does the reverse.
            void OnComplete() {
                IsBusy = false;
                ShowEmptyPlaceholder = !Items.Any();
                ShowPage = Items.Any();
                IsRefreshing = false;
            }

            // Cleared only by OnError or OnComplete, never by OnNext.
            IsBusy = true;

            if (navobj.Following) {
                // Disposing first keeps an earlier load still in flight from delivering into the
                // same list.
                followsSubscription?.Dispose();
                // The synchronization context is captured when LoadItems runs, so callbacks that
                // set bound properties run back on that thread.
                followsSubscription = followsQuery.GetFollowing(navobj.UserId)
                                                  .SubscribeOn(Scheduler.Default)
                                                  .ObserveOn(System.Threading.SynchronizationContext.Current)
                                                  .Subscribe(OnNext, OnError, OnComplete);
            } else {
                followsSubscription?.Dispose();
                followsSubscription = followsQuery.GetFollowers(navobj.UserId)
                                                  .SubscribeOn(Scheduler.Default)
                                                  .ObserveOn(System.Threading.SynchronizationContext.Current)
                                                  .Subscribe(OnNext, OnError, OnComplete);
            }
        }

        UserItemViewModel CreateViewModel(FollowsQuery.User model) {
            var viewModel = new UserItemViewModel();
            UpdateViewModel(viewModel, model);

            return viewModel;
        }

        /// <summary>
        /// Id comes from UserId and is the key Merge uses to match existing items.
        /// </summary>
        void UpdateViewModel(UserItemViewModel viewmodel, FollowsQuery.User model) {
            viewmodel.Id = model.UserId;
            viewmodel.IsFollowing = model.IsFollowing;
            viewmodel.FirstName = model.FirstName;
            viewmodel.LastName = model.LastName;
            viewmodel.IsMentor = model.IsMentor;
            viewmodel.IsDemo = model.IsDemo;
            viewmodel.LastImageUpdate = model.LastPictureUploaded;
        }

        void OnRetry() {
            // The error is hidden before reloading; ShowPage is left for OnComplete to set.
            ShowGeneralError = false;
            LoadItems();
        }

        void OnRefresh() {
            LoadItems();
        }

        async System.Threading.Tasks.Task OnFollow() {
            await this.Show<Discover.DiscoverViewModel>(null, true, true);
        }

        /// <summary>
        /// UserId selects whose list loads; Following chooses the following query when true and the
        /// followers query when false.
        /// </summary>
        public class NavObj {
            public string UserId {
                get;
                set;
            }

            public bool Following {
                get;
                set;
            }
        }
    }
}
