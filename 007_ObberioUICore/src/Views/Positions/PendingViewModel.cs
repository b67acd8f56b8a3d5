/*
 * Keeps a live list of pending orders for a view, sorted by market name and fed by a trade stream
 * subscription. The subscription starts when the view appears or is refreshed, and stops when the
 * view disappears. Each batch of updates is handled on the synchronization context captured at
 * subscribe time. Pending statuses add or update an item by id, while active, cancelled or closed
 * statuses remove every item with that id. After each batch or error the loading and refreshing
 * flags are cleared. The edit, cancel and more commands act on the chosen item, and edit and
 * cancel set IsBusy while they navigate.
 */
using MvvmHelpers;
using MvvmHelpers.Commands;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using Obberio.Domain;
using Obberio.UI.Core.Views.Trade.List;
using Obberio.UI.Core.Views.Discover;
using System;
using System.Linq;
using Obberio.UI.Core.Extensions;
using Obberio.Domain.Streaming;
using Obberio.Domain.Logging;
using System.Collections.Generic;
using Obberio.UI.Core.Views.Order;
using Xamarin.Forms;
using Command = Xamarin.Forms.Command;

namespace Obberio.UI.Core.Views.Positions
{
    public class PendingViewModel : BaseViewModel
    {
        private bool hasOrders;
        private bool isLoading;
        private bool isRefreshing;
        private readonly ISettingsService settingsService;
        private readonly ITradeStream tradeStream;
        private readonly IDebugLogger debugLogger;
        private IDisposable tradesSubscription;
        /// <summary>
        /// Items join this collection only in HandleOrder, through AddSorted with displayOrder;
        /// removals in the subscription handler take out matching items without re-adding any.
        /// </summary>
        private ObservableRangeCollection<TradeItemViewModel> orders = new ObservableRangeCollection<TradeItemViewModel>();
        /// <summary>
        /// Uses string.CompareTo, a culture-sensitive comparison of market names, so "Gold" sorts
        /// before "Oil".
        /// </summary>
        private readonly IComparer<TradeItemViewModel> displayOrder = Comparer<TradeItemViewModel>.Create((x, y) => x.MarketName.CompareTo(y.MarketName));

        public ObservableRangeCollection<TradeItemViewModel> Orders
        {
            get => orders;
            set
            {
                // This compares against the current instance, so assigning the same collection
                // again raises no change notification.
                if (Equals(Orders, value))
                    return;
                orders = value;
                OnPropertyChanged(nameof(Orders));
            }
        }

        /// <summary>
        /// This is recomputed only at the end of a successfully handled batch, never in OnError, so
        /// it reflects the list after the last batch.
        /// </summary>
        public bool HasOrders
        {
            get => hasOrders;
            set
            {
                if (hasOrders == value)
                    return;

                hasOrders = value;
                OnPropertyChanged(nameof(HasOrders));
            }
        }

        public bool IsLoading
        {
            get => isLoading;
            set
            {
                if (isLoading == value)
                    return;

                isLoading = value;
                OnPropertyChanged(nameof(IsLoading));
            }
        }

        public bool IsRefreshing
        {
            get => isRefreshing;
            set
            {
                if (isRefreshing == value)
                    return;

                isRefreshing = value;
                OnPropertyChanged(nameof(IsRefreshing));
            }
        }

        public ICommand PlaceTradeCommand { get; }
        public ICommand DiscoverCommand { get; }
        public ICommand RefreshCommand { get; }
        public ICommand RetryCommand { get; }
        public ICommand EditCommand { get; }
        public ICommand CloseCommand { get; }
        public ICommand MoreCommand { get; }

        public PendingViewModel(ISettingsService settingsService, ITradeStream tradeStream, IDebugLogger debugLogger)
        {
            this.settingsService = settingsService;
            this.tradeStream = tradeStream;
            this.debugLogger = debugLogger;
            PlaceTradeCommand = new AsyncCommand(OnTradeCommand);
            DiscoverCommand = new AsyncCommand(OnFollowCommand);
            RefreshCommand = new Command(OnRefreshCommand);
            RetryCommand = new Command(OnRetryCommand);
            // The can-execute checks ignore the item and report false while IsBusy is true, which
            // edit and cancel set for the length of their navigation.
            EditCommand = new AsyncCommand<TradeItemViewModel>(OnEditCommand, _ => !IsBusy);
            CloseCommand = new AsyncCommand<TradeItemViewModel>(OnCancelCommand, _ => !IsBusy);
            MoreCommand = new AsyncCommand<TradeItemViewModel>(OnMoreCommand, _ => !IsBusy);
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // The loading state shows only while the list is empty, so on a later appearance the
            // kept items stay visible while the stream resubscribes.
            IsLoading = !Orders.Any();
            SubscribeTrades();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            // The local subscription is dropped first; the stream-level unsubscribe then runs on
            // the default scheduler, and its outcome is only logged.
            tradesSubscription?.Dispose();
            tradeStream.Unsubscribe().ToObservable().SubscribeOn(Scheduler.Default).Subscribe(_ => debugLogger.WriteLine("TradeStream unsubscribed"), ex => debugLogger.WriteLine("TradeStream unsubscribe error: " + ex.Message));
        }

        private void OnRefreshCommand()
        {
            // Pull-to-refresh shows its own indicator, so the full loading state is cleared. Both
            // flags are reset by the next batch or by OnError.
            IsRefreshing = true;
            IsLoading = false;
            SubscribeTrades();
        }

        private void SubscribeTrades()
        {
            // Disposing the previous subscription first means repeated appear or refresh calls
            // leave only one subscription writing to Orders.
            tradesSubscription?.Dispose();
            // SubscribeOn moves the subscribe work off the calling thread. ObserveOn sends each
            // batch back to the context current at this call, so Orders and the bound flags change
            // there.
            tradesSubscription = tradeStream.Subscribe().SubscribeOn(Scheduler.Default).ObserveOn(SynchronizationContext.Current).Subscribe(updates =>
            {
                // A null batch is skipped completely, leaving the loading and refreshing flags as
                // they were.
                if (updates == null)
                    return;

                foreach (var update in updates)
                {
                    // Any status not listed here falls through and the update is ignored.
                    switch (update.TradeStatus)
                    {
                        case Domain.Enums.EnuTradeStatus.PendingOrder:
                        case Domain.Enums.EnuTradeStatus.Pending:
                        case Domain.Enums.EnuTradeStatus.PendingModified:
                            HandleOrder(update);
                            break;
                        // A filled order comes back as an active trade with the order's id.
                        case Domain.Enums.EnuTradeStatus.Active:
                        case Domain.Enums.EnuTradeStatus.Cancelled:
                        case Domain.Enums.EnuTradeStatus.CanceledPendingOrder:
                        case Domain.Enums.EnuTradeStatus.Closed:
                            // ToList takes a snapshot of the matches because removing from Orders
                            // while enumerating it would throw. All items sharing the id are
                            // removed, and an unknown id does nothing.
                            Orders.Where(p => p.Id == update.Id).ToList().ForEach(r => Orders.Remove(r));
                            break;
                    }
                }

                // These flags are cleared for every non-null batch, including an empty one, so the
                // first response ends the loading state whether or not it holds orders.
                IsLoading = false;
                IsRefreshing = false;
                HasOrders = Orders.Any();
            }, OnError);
        }

        /// <summary>
        /// After an error the Rx subscription has ended, so updates resume only when refresh or
        /// RetryCommand calls SubscribeTrades again. Clearing the flags stops the view from staying
        /// in its loading state.
        /// </summary>
        private void OnError(Exception error)
        {
            IsLoading = false;
            IsRefreshing = false;
        }

        private async Task OnTradeCommand()
        {
            await this.Show<CategoryListViewModel>(null, true);
        }

        private async Task OnFollowCommand()
        {
            await this.Show<DiscoverViewModel>(null, true);
        }

        private void OnRetryCommand()
        {
            OnRefreshCommand();
        }

        private async Task OnEditCommand(TradeItemViewModel model)
        {
            // IsBusy is reset in finally, so a navigation that throws still lets the item commands
            // report they can run.
            IsBusy = true;
            try
            {
                await this.Show<EditOrderViewModel>(new EditOrderViewModel.NavParameter
                {
                    OrderId = model.Id,
                    MarketId = model.MarketId,
                    MarketName = model.MarketName,
                    BetPer = model.BetPer,
                    SellPrice = model.SellPrice,
                    BuyPrice = model.BuyPrice,
                    CurrencyCode = model.CurrencyCode,
                    ProductType = model.ProductType,
                    QuantityConversionFactor = model.QuantityConversionFactor
                }, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task OnCancelCommand(TradeItemViewModel model)
        {
            IsBusy = true;
            try
            {
                await this.Show<CancelOrderViewModel>(new CancelOrderViewModel.NavigationParameter
                {
                    OrderId = model.Id,
                    Quantity = model.Quantity.GetValueOrDefault(),
                    OrderPrice = model.OpenPrice,
                    CurrentPrice = model.CurrentPrice,
                    ExecutionProvider = model.ExecutionProvider,
                    LimitTriggerPrice = model.LimitPrice,
                    StopTriggerPrice = model.StopPrice,
                    TradeDirection = model.TradeDirection,
                    MarketId = model.MarketId,
                    MarketName = model.MarketName,
                    BetPer = model.BetPer,
                    SellPrice = model.SellPrice,
                    BuyPrice = model.BuyPrice,
                    CurrencyCode = model.CurrencyCode,
                    ProductType = model.ProductType,
                    QuantityConversionFactor = model.QuantityConversionFactor
                }, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private Task OnMoreCommand(TradeItemViewModel model)
        {
            // The work is handed to the shared ExecuteMoreCommand extension. Unlike edit and
            // cancel, IsBusy is not toggled here.
            return this.ExecuteMoreCommand(model, settingsService);
        }

        private void HandleOrder(Domain.DomainEntities.TradeItemModel update)
        {
            // Matching is by Id, and only the first match is updated. An unseen id becomes a new
            // item passed to AddSorted, while a known id is updated in place without moving it in
            // Orders.
            var currentItem = Orders.FirstOrDefault(pi => pi.Id == update.Id);
            if (currentItem == null)
            {
                Orders.AddSorted(update.CreateViewModel(), displayOrder);
            }
            else
            {
                currentItem.UpdateViewModel(update);
            }
        }
    }
}
