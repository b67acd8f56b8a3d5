/*
 * Shows the copiers of one strategy and keeps the list current while the view is visible. Init
 * stores the strategy id, and each appearance of the view (or a retry) starts a query
 * subscription. Each batch from that subscription is merged into Items by CopierId. The error and
 * completion callbacks clear the busy flags and decide whether to show the error state or the
 * empty placeholder. Disappearing disposes the subscription.
 */
using System;
using System.Windows.Input;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading;
using MvvmHelpers.Commands;
using Microsoft.Maui.Controls;
using Obberio.Domain.DomainEntities;
using Obberio.UI.Extensions;
using Obberio.UI.Queries;
using System.Threading.Tasks;
using Obberio.UI.Views.Templates;
using Command = Microsoft.Maui.Controls.Command;

namespace Obberio.UI.Views.Profile
{
   public class StrategyCopiersViewModel : BaseViewModel, IErrorAware
    {
        /// <summary>
        /// Rows are updated in place by Merge or Clear; the collection instance itself is not
        /// replaced per batch.
        /// </summary>
        ObservableMergeCollection<CopierItemViewModel> _items = new();
        private readonly ISignalsCopiersQuery signalsCopiersQuery;
        /// <summary>
        /// Holds only the latest query stream, so at most one subscription writes into Items at a
        /// time.
        /// </summary>
        private IDisposable? signalsCopiersSubscription;
        bool _hasError;
        bool _showEmptyPlaceholder;
        bool _isRefreshing;
        ICommand _showCommand;

        public bool HasError
        {
            get => _hasError; set
            {
                if (_hasError == value)
                    return;
                _hasError = value;
                OnPropertyChanged(nameof(HasError));
            }
        }

        public bool ShowEmptyPlaceholder
        {
            get => _showEmptyPlaceholder; set
            {
                if (_showEmptyPlaceholder == value)
                    return;
                _showEmptyPlaceholder = value;
                OnPropertyChanged(nameof(ShowEmptyPlaceholder));
            }
        }

        public ObservableMergeCollection<CopierItemViewModel> Items
        {
            get => _items; set
            {
                if (Equals(_items, value))
                    return;
                _items = value;
                OnPropertyChanged(nameof(Items));
            }
        }

        public bool IsRefreshing
        {
            get => _isRefreshing; set
            {
                if (_isRefreshing == value)
                    return;
                _isRefreshing = value;
                OnPropertyChanged(nameof(IsRefreshing));
            }
        }

        public ICommand RetryCommand { get; }

        public ICommand ShowCommand
        {
            get => _showCommand; set
            {
                if (Equals(_showCommand, value))
                    return;
                _showCommand = value;
                OnPropertyChanged(nameof(ShowCommand));
            }
        }

        public StrategyCopiersViewModel(ISignalsCopiersQuery signalsCopiersQuery)
        {
            this.signalsCopiersQuery = signalsCopiersQuery;
            RetryCommand = new Command(LoadItems);
            // CanExecute is false while IsBusy is true, which LoadItems sets until the stream
            // errors or completes.
            ShowCommand = new AsyncCommand<CopierItemViewModel>(OnShowCommand, _ => !IsBusy);
        }

        NavObj navObj;
        /// <summary>
        /// Must run before the view appears, because LoadItems reads navObj.StrategyId.Value; a
        /// null navObj or null StrategyId makes that line throw.
        /// </summary>
        public void Init(NavObj navObj)
        {
            this.navObj = navObj;
        }


        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            LoadItems();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            signalsCopiersSubscription?.Dispose();
        }

        private void LoadItems()
        {
            IsBusy = true;
            HasError = false;
            // Reloading without this would leave the earlier stream still merging into the same
            // Items.
            signalsCopiersSubscription?.Dispose();

            // SynchronizationContext.Current is read when LoadItems runs, so callbacks return to
            // that context (the UI one when called from view events) before touching bindable
            // properties.
            signalsCopiersSubscription = signalsCopiersQuery.GetStrategyCopiers(navObj.StrategyId.Value)
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(items =>
                {
                        // An empty batch clears the current rows. Completion later sets the
                        // placeholder from what Items actually holds.
                        if (!items.Any())
                        {
                            Items.Clear();
                            ShowEmptyPlaceholder = true;
                            return;
                        }

                        var list = items.Select(x => new CopierItemViewModel
                        {
                            CopierId = x.CopierId,
                            Name = x.Name,
                            LastImageUpdate = x.ImageUploaded
                        }).ToList();

                        // Rows are matched on CopierId and ordered by OrderCopierByFullName.
                        Items.Merge(list,
                            (existing, merged) => existing.CopierId == merged.CopierId,
                            AppCollectionExtensions.OrderCopierByFullName);
                },
                    _ =>
                    {
                        IsBusy = false;
                        IsRefreshing = false;
                        // An error keeps rows already shown: if an earlier batch added three
                        // copiers and the stream then fails, those three stay and HasError remains
                        // false.
                        if (Items.Any())
                            return;

                        HasError = true;
                        ShowEmptyPlaceholder = false;
                    },
                    () =>
                    {
                        IsBusy = false;
                        IsRefreshing = false;
                        // Completion shows the placeholder whenever Items ended empty.
                        ShowEmptyPlaceholder = !Items.Any();
                    });
        }

        private async Task OnShowCommand(CopierItemViewModel vm)
        {
            // Ignores a null parameter or an item no longer in Items, such as one removed by a
            // later Clear.
            if(vm == null || !Items.Contains(vm))
                return;

            await this.Show<CopierViewModel>(vm.CopierId, true, true);
        }

        public class NavObj
        {
            /// <summary>
            /// Nullable, but LoadItems reads .Value without a check, so it must be set before
            /// loading.
            /// </summary>
            public int? StrategyId { get; set; }
        }
    }
}
