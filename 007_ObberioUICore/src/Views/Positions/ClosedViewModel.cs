/*
 * Keeps a bound list of closed trade positions in sync for a view. When the view appears, it
 * queries closed positions and reconciles them into the collection. It then subscribes to the live
 * trade stream for new entries. Only items with status Closed, StoppedOut or TargetHit are added
 * or updated, and new ones are inserted newest-close-first. Both subscriptions are held in fields
 * and disposed before being replaced, and again when the view disappears, which also unsubscribes
 * the stream. Results are observed on the synchronization context current when the subscription is
 * made, so collection changes run there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmHelpers;
using Obberio.Domain;
using Obberio.Domain.Enums;
using Obberio.Domain.Logging;
using Obberio.Domain.Queries;
using Obberio.Domain.Streaming;
using Obberio.UI.Core.Extensions;
using Xamarin.Forms;
using ICommand = System.Windows.Input.ICommand;

namespace Obberio.UI.Core.Views.Positions
{
    public class ClosedViewModel : BaseViewModel
    {
        private readonly ISettingsService settingsService;
        private readonly IClosedPositionQuery closedPositionQuery;
        private readonly IDebugLogger debugLogger;
        private readonly ITradeStream tradeStream;
        private ObservableRangeCollection<TradeItemViewModel> positions = new ObservableRangeCollection<TradeItemViewModel>();
        private IDisposable tradesSubscription;
        private IDisposable tradesUpdateSubscription;
        /// <summary>
        /// Orders by CloseTimestamp descending, because y is compared to x. A missing timestamp is
        /// treated as the type's default value, so it sorts after any later close.
        /// </summary>
        private readonly IComparer<TradeItemViewModel> displayOrder = Comparer<TradeItemViewModel>.Create((x, y) => y.CloseTimestamp.GetValueOrDefault().CompareTo(x.CloseTimestamp.GetValueOrDefault()));

        public ObservableRangeCollection<TradeItemViewModel> Positions
        {
            get { return this.positions; }
            set
            {
                if (Equals(this.Positions, value))
                    return;

                this.positions = value;

                OnPropertyChanged();
            }
        }

        private bool hasPositions;
        public bool HasPositions
        {
            get { return this.hasPositions; }
            set
            {
                if (this.hasPositions == value)
                    return;

                this.hasPositions = value;

                OnPropertyChanged();
            }
        }

        private bool isLoading;
        public bool IsLoading
        {
            get { return this.isLoading; }
            set
            {
                if (this.isLoading == value)
                    return;

                this.isLoading = value;

                OnPropertyChanged();
            }
        }

        private bool isRefreshing;
        public bool IsRefreshing
        {
            get { return this.isRefreshing; }
            set
            {
                if (this.isRefreshing == value)
                    return;

                this.isRefreshing = value;

                OnPropertyChanged();
            }
        }

        public ICommand RefreshCommand { get; }

        public ICommand EditCommand { get; }

        public ICommand CloseCommand { get; }

        public ICommand MoreCommand { get; }

        public ClosedViewModel(ISettingsService settingsService, IClosedPositionQuery closedPositionQuery, IDebugLogger debugLogger, ITradeStream tradeStream)
        {
            this.settingsService = settingsService;
            this.closedPositionQuery = closedPositionQuery;
            this.debugLogger = debugLogger;
            this.tradeStream = tradeStream;
            this.RefreshCommand = new Command(OnRefreshCommand);
            // The More action can run only while IsBusy is false.
            this.MoreCommand = new MvvmHelpers.Commands.AsyncCommand<TradeItemViewModel>(this.OnMoreCommand, _ => !this.IsBusy);
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();

            // The loading flag is raised only when the list is empty, so on a later appearance the
            // previous items stay visible while the query reloads.
            this.IsLoading = !this.Positions.Any();

            this.LoadItems();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();

            this.tradesSubscription?.Dispose();

            this.tradesUpdateSubscription?.Dispose();

            // Unsubscribe returns a task that is wrapped as an observable and started off the
            // calling thread. The view does not wait for it, and any failure is only logged.
            this.tradeStream.Unsubscribe()
            .ToObservable()
            .SubscribeOn(System.Reactive.Concurrency.Scheduler.Default)
            .Subscribe(_ =>
            {
                this.debugLogger.WriteLine("TradeStream unsubscribed");
            },
            (ex) =>
            {
                ex.Log();
            });
        }

        private void LoadItems()
        {
            this.tradesSubscription?.Dispose();

            // The previous query subscription is replaced, so repeated refreshes never leave two
            // queries feeding the same collection.
            this.tradesSubscription = this.closedPositionQuery.Get()
            .SubscribeOn(System.Reactive.Concurrency.Scheduler.Default)
            .ObserveOn(SynchronizationContext.Current)
            .Subscribe(updates =>
            {
                if (updates == null)
                    return;

                var openUpdates = updates.Where(this.IsClosed).OrderByDescending(c => c.CloseTimestamp.GetValueOrDefault()).ToList();

                // Drops positions whose Id is not in the new result. ToList takes a snapshot
                // first, so the collection is not changed while it is being enumerated.
                this.Positions.Where(p => !updates.Any(u => p.Id == u.Id)).ToList().ForEach(r => this.Positions.Remove(r));

                foreach (var update in openUpdates)
                {
                    var item = this.Positions.FirstOrDefault(pi => pi.Id == update.Id);

                    if (item == null)
                    {
                        // Inserting with displayOrder keeps newest-first without re-sorting. For
                        // example, with closes at 10:00 and 09:00, an item closed at 09:30 lands
                        // between them.
                        this.Positions.AddSorted(update.CreateViewModel(), this.displayOrder);
                    }
                    else
                    {
                        // Existing view models are updated in place rather than replaced, so bound
                        // rows keep their identity.
                        item.UpdateViewModel(update);
                    }
                }

                this.IsLoading = false;

                this.IsRefreshing = false;

                this.HasPositions = this.Positions.Any();

                // The live stream is only started after a query result arrives. Every reload
                // restarts it.
                this.SubscribeUpdates();
            },
            (ex) =>
            {
                // On a query failure the spinners are stopped and the list is left as it was. The
                // live stream is not subscribed in this case.
                this.IsLoading = false;
                this.IsRefreshing = false;
                ex.Log();
            });
        }

        private void SubscribeUpdates()
        {
            this.tradesUpdateSubscription?.Dispose();

            this.tradesUpdateSubscription = this.tradeStream.Subscribe()
            .SubscribeOn(System.Reactive.Concurrency.Scheduler.Default)
            .ObserveOn(SynchronizationContext.Current)
            .Subscribe(updates =>
            {
                // Cleared before the null check, so even an empty notification stops the loading
                // indicator.
                this.IsLoading = false;

                if (updates == null)
                    return;

                var openUpdates = updates.Where(this.IsClosed).ToList();

                // Stream updates only insert closed items not yet listed. They never update or
                // remove existing rows; that happens only on a query reload.
                foreach (var update in openUpdates)
                {
                    var item = this.Positions.FirstOrDefault(pi => pi.Id == update.Id);

                    if (item == null)
                    {
                        this.Positions.AddSorted(update.CreateViewModel(), this.displayOrder);
                    }
                }

                this.HasPositions = this.Positions.Any();
            }, _ =>
            {
            });
        }

        private void OnRefreshCommand()
        {
            this.LoadItems();
        }

        private Task OnMoreCommand(TradeItemViewModel model)
        {
            return this.ExecuteMoreCommand(model, this.settingsService);
        }

        private bool IsClosed(Obberio.Domain.DomainEntities.TradeItemModel model)
        {
            return model.TradeStatus == EnuTradeStatus.Closed || model.TradeStatus == EnuTradeStatus.StoppedOut || model.TradeStatus == EnuTradeStatus.TargetHit;
        }
    }
}
