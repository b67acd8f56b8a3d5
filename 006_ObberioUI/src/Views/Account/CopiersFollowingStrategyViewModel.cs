/*
 * Loads the copiers that follow one strategy and keeps them in a sorted, de-duplicated list for
 * the view. Init stores the strategy id, which LoadItems reads each time the view appears or the
 * user refreshes or retries. LoadItems subscribes to the query off the UI thread and handles
 * results on the synchronization context current when it runs. Each batch is merged into Items by
 * CopierId, and the error and completion handlers settle the busy, refreshing, error and
 * placeholder flags. Leaving the view disposes the live subscription, and the remaining commands
 * navigate away.
 */
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Obberio.Domain.DomainEntities;
using Obberio.UI.Extensions;
using Obberio.UI.Queries;
using Obberio.UI.Views.Discover;
using Obberio.UI.Views.Profile;
using Obberio.UI.Views.Templates;
using DiscoverViewModel = Obberio.UI.Core.Views.Discover.DiscoverViewModel;

namespace Obberio.UI.Views.Account
{
    public class CopiersFollowingStrategyViewModel : BaseViewModel, IErrorAware
    {
        private bool isRefreshing;
        private bool showGeneralError;
        private bool showEmptyPlaceholder;
        private bool following;
        private bool hasError;
        private readonly CopiersFollowingStrategyQuery followsQuery;
        /// <summary>
        /// Holds the one live query subscription; each load replaces it and leaving the view
        /// disposes it.
        /// </summary>
        private IDisposable? getSubscription;
        /// <summary>
        /// Stays 0 until Init is called, so Init must run before the view first appears.
        /// </summary>
        private int strategyId;

        public ICommand RetryCommand { get; }
        public ICommand RefreshCommand { get; }
        public ICommand DiscoverCommand { get; }
        public ICommand ShowCommand { get; }

        public bool IsRefreshing
        {
            get => isRefreshing;
            set
            {
                if (isRefreshing == value) return;
                isRefreshing = value;
                OnPropertyChanged(nameof(IsRefreshing));
            }
        }

        public bool ShowGeneralError
        {
            get => showGeneralError;
            set
            {
                if (showGeneralError == value) return;
                showGeneralError = value;
                OnPropertyChanged(nameof(ShowGeneralError));
            }
        }

        public bool ShowEmptyPlaceholder
        {
            get => showEmptyPlaceholder;
            set
            {
                if (showEmptyPlaceholder == value) return;
                showEmptyPlaceholder = value;
                OnPropertyChanged(nameof(ShowEmptyPlaceholder));
            }
        }

        public bool Following
        {
            get => following;
            set
            {
                if (following == value) return;
                following = value;
                OnPropertyChanged(nameof(Following));
            }
        }

        public bool HasError
        {
            get => hasError;
            set
            {
                if (hasError == value) return;
                hasError = value;
                OnPropertyChanged(nameof(HasError));
            }
        }

        public ObservableMergeCollection<CopierItemViewModel> Items
        {
            get => items;
            set
            {
                if (Equals(items, value)) return;
                items = value;
                OnPropertyChanged(nameof(Items));
            }
        }

        private ObservableMergeCollection<CopierItemViewModel> items = new ObservableMergeCollection<CopierItemViewModel>();

        public CopiersFollowingStrategyViewModel(CopiersFollowingStrategyQuery followsQuery)
        {
            this.followsQuery = followsQuery;

            // Every command is allowed only while no load is marked busy.
            RefreshCommand = new Command(OnRefresh, () => !IsBusy);
            RetryCommand = new Command(OnRetry, () => !IsBusy);
            DiscoverCommand = new AsyncRelayCommand(OnDiscoverCommand, () => !IsBusy);
            ShowCommand = new AsyncRelayCommand<CopierItemViewModel>(OnShowCommand, _ => !IsBusy);
        }

        public void Init(int strategyId)
        {
            this.strategyId = strategyId;
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // Reloads on every appearance, so returning to the page picks up changes made
            // elsewhere.
            LoadItems();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            getSubscription?.Dispose();
        }

        private void LoadItems()
        {
            IsBusy = true;
            // Disposing the previous subscription first keeps callbacks from an earlier load from
            // merging into Items after a newer load has started.
            getSubscription?.Dispose();

            getSubscription = followsQuery.GetFollowers(strategyId)
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(copiers =>
                {
                    // An empty batch clears Items and raises the placeholder;
                    // the completion handler then recomputes it from the list contents.
                    if (!copiers.Any())
                    {
                        // An empty batch means no copiers at all, so stale entries from an earlier
                        // load are dropped rather than kept.
                        Items.Clear();
                        ShowEmptyPlaceholder = true;
                        return;
                    }

                    /** Merge copiers with local items list*/
                    var viewmodels = copiers.Select(CreateViewModel).ToList();
                    // Entries match when their CopierId is equal, so a copier seen in an earlier
                    // batch is matched by id rather than added again. The list order comes from
                    // OrderCopierByFullName.
                    Items.Merge(viewmodels, (existing, merged) => existing.CopierId == merged.CopierId, AppCollectionExtensions.OrderCopierByFullName);
                },
                ex =>
                {
                    IsBusy = false;
                    IsRefreshing = false;

                    // If earlier batches already filled Items, the list stays visible and no error
                    // is flagged; only an empty list shows the error state.
                    if (Items.Any())
                    {
                        HasError = false;
                    }
                    else
                    {
                        HasError = true;
                        // Hides the placeholder so the empty and error states never show together.
                        ShowEmptyPlaceholder = false;
                    }
                },
                () =>
                {
                    IsBusy = false;
                    // Completion derives the placeholder from the final list, which also covers a
                    // stream that completes without emitting any batch.
                    ShowEmptyPlaceholder = !Items.Any();
                    IsRefreshing = false;
                });
        }

        private CopierItemViewModel CreateViewModel(CopierModel model)
        {
            var viewmodel = new CopierItemViewModel();
            UpdateViewModel(viewmodel, model);
            return viewmodel;
        }

        /// <summary>
        /// Copies the id, name and image timestamp, and the id is the key used when merging.
        /// </summary>
        private static void UpdateViewModel(CopierItemViewModel viewmodel, CopierModel model)
        {
            viewmodel.CopierId = model.Id;
            viewmodel.Name = model.Name;
            viewmodel.LastImageUpdate = model.ImageUploaded;
        }

        private void OnRetry()
        {
            // Both error flags are cleared before reloading so the error view hides while the new
            // request runs.
            ShowGeneralError = false;
            HasError = false;
            LoadItems();
        }

        private void OnRefresh()
        {
            LoadItems();
        }

        private async Task OnDiscoverCommand()
        {
            await this.Show<DiscoverViewModel>(null, true, true);
        }

        private async Task OnShowCommand(CopierItemViewModel? vm)
        {
            // Ignores a null argument or an item no longer in Items, such as a tap on a row that a
            // later merge replaced.
            if (vm == null || !Items.Contains(vm)) return;
            // Passes the copier id to the copier profile page.
            await this.Show<CopierViewModel>(vm.CopierId, true, true);
        }
    }
}
