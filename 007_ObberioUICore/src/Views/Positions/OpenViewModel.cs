/*
 * Keeps a live, market-name-ordered list of open positions for a view, fed by a trade stream
 * subscription that starts when the view appears and ends when it disappears. Each batch from the
 * stream is delivered on the synchronization context captured at subscribe time, where open,
 * active and modified trades are added or updated in place and closed trades are removed. The
 * loading and refreshing flags are cleared after every non-null batch or on a stream error, and
 * HasPositions is recomputed from the list. Row commands navigate to edit, close or more screens,
 * carrying the row's trade data, and are disabled while IsBusy is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmHelpers;
using MvvmHelpers.Commands;
using Obberio.Domain;
using Obberio.Domain.Logging;
using Obberio.Domain.Streaming;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Views.Discover;
using Obberio.UI.Core.Views.Trade;
using Obberio.UI.Core.Views.Trade.List;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Positions
{
    public class OpenViewModel : BaseViewModel
    {
        public ObservableRangeCollection<TradeItemViewModel> Positions
        {
            get => positions;
            set 
            { 
                // Equals on the collection instance means reassigning the same collection raises
                // no change notification.
                if(Equals(Positions, value))
                    return;

                positions = value;
                OnPropertyChanged();
            }
        }
        public bool HasPositions
        {
            get => hasPositions;
            set 
            {
                if(hasPositions == value)
                    return;

                hasPositions = value;
                OnPropertyChanged();
            }
        }
        public bool IsLoading
        {
            get => isLoading;
            set
            {
                if(isLoading == value)
                    return;

                isLoading = value;
                OnPropertyChanged();
            }
        }
        public bool IsRefreshing
        {
            get => isRefreshing;
            set
            {
                if(isRefreshing == value)
                    return;

                isRefreshing = value;
                OnPropertyChanged();
            }
        }
        public AvailableFundsViewModel AvailableFunds
        {
            get => availableFunds;
            set
            {
                if(Equals(availableFunds, value))
                    return;

                availableFunds = value;
                OnPropertyChanged();
            }
        }
        ObservableRangeCollection<TradeItemViewModel> positions = new ObservableRangeCollection<TradeItemViewModel>();
        /// <summary>
        /// Used only when a new row is inserted, so the list stays in MarketName order; for example
        /// a "Gold" row is placed before an "Oil" row.
        /// </summary>
        readonly IComparer<TradeItemViewModel> displayOrder = Comparer<TradeItemViewModel>.Create((x, y) => x.MarketName.CompareTo(y.MarketName));
        bool hasPositions, isLoading, isRefreshing;
        AvailableFundsViewModel availableFunds;
        readonly ISettingsService settingsService;
        readonly ITradeStream tradeStream;
        readonly IDebugLogger debugLogger;
        /// <summary>
        /// Holds the single active stream subscription; SubscribeTrades disposes it before
        /// replacing it, so only one handler ever processes batches.
        /// </summary>
        IDisposable tradesSubscription;

        public ICommand PlaceTradeCommand { get; }
        public ICommand DiscoverCommand { get; }
        public ICommand RefreshCommand { get; }
        public ICommand EditCommand { get; }
        public ICommand CloseCommand { get; }
        public ICommand MoreCommand { get; }

        public OpenViewModel(ISettingsService settingsService, ITradeStream tradeStream,
            IAccountResourcesStream accountResourcesStream, IDebugLogger debugLogger)
        {
            this.settingsService = settingsService;
            this.tradeStream = tradeStream;
            this.debugLogger = debugLogger;

            AvailableFunds = new AvailableFundsViewModel(settingsService, accountResourcesStream);

            PlaceTradeCommand = new AsyncCommand(OnTradeCommand);
            DiscoverCommand = new AsyncCommand(OnFollowCommand);
            RefreshCommand = new Xamarin.Forms.Command(OnRefreshCommand);
            // The can-execute checks ignore the row and only look at IsBusy, which the edit and
            // close handlers set for the length of their navigation.
            EditCommand = new AsyncCommand<TradeItemViewModel>(OnEditCommand, _ => !IsBusy);
            CloseCommand = new AsyncCommand<TradeItemViewModel>(OnCloseCommand, _ => !IsBusy);
            MoreCommand = new AsyncCommand<TradeItemViewModel>(OnMoreCommand, _ => !IsBusy);
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            AvailableFunds?.OnViewAppearing();

            // The loading indicator is shown only when there are no rows yet, so returning to the
            // view with cached rows shows them while the stream re-subscribes.
            IsLoading = !Positions.Any();
            SubscribeTrades();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            // The local subscription is disposed first so no late batch touches Positions; the
            // stream unsubscribe then runs on the default scheduler and only its outcome is
            // logged, without delaying disappearance.
            tradesSubscription?.Dispose();
            tradeStream.Unsubscribe().ToObservable().SubscribeOn(Scheduler.Default).Subscribe(_ => debugLogger.WriteLine("TradeStream unsubscribed"), ex => debugLogger.WriteLine("TradeStream unsubscribe error: " + ex.Message));
        }

        void SubscribeTrades()
        {
            tradesSubscription?.Dispose();
            // SubscribeOn moves the subscription work off the calling thread, while ObserveOn
            // captures the caller's current synchronization context so the collection and bound
            // flags are changed back on that context.
            tradesSubscription = tradeStream.Subscribe()
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(updates =>
                {
                    // A null batch is skipped entirely, so the loading and refreshing flags stay
                    // set until a real batch or an error arrives.
                    if(updates == null)
                        return;

                    foreach (var update in updates)
                    {
                        // Statuses not listed here are ignored, but the flags below are still
                        // cleared for the batch.
                        switch (update.TradeStatus)
                        {
                            case Domain.Enums.EnuTradeStatus.Open:
                            case Domain.Enums.EnuTradeStatus.Active:
                            case Domain.Enums.EnuTradeStatus.Modified:
                                AddOrUpdatePosition(update);
                                break;
                            // A closed trade is no longer open, so every row with its id is
                            // removed; the list is copied first because removing while enumerating
                            // Positions would throw.
                            case Domain.Enums.EnuTradeStatus.Closed:
                                //Remove from open positions
                                Positions.Where(p => p.Id == update.Id).ToList().ForEach(r => Positions.Remove(r));
                                break;
                        }
                    }

                    // Cleared after every non-null batch, including an empty one, which ends both
                    // the first-load and the pull-to-refresh indicators.
                    IsLoading = false;
                    IsRefreshing = false;

                    HasPositions = Positions.Any();
                }, OnError);
        }

        /// <summary>
        /// The exception is discarded; clearing the flags stops the indicators, and because an
        /// error ends the subscription, no further updates arrive until a refresh or the view
        /// appearing again re-subscribes.
        /// </summary>
        void OnError(Exception _)
        {
            IsLoading = false;
            IsRefreshing = false;
        }

        async Task OnTradeCommand() => await this.Show<CategoryListViewModel>();
        async Task OnFollowCommand() => await this.Show<DiscoverViewModel>();

        void OnRefreshCommand()
        {
            // Refresh shows only the refreshing indicator, then re-subscribes; IsRefreshing is
            // reset by the next batch or by OnError.
            IsLoading = false;
            IsRefreshing = true;

            SubscribeTrades();
        }

        async Task OnEditCommand(TradeItemViewModel model)
        {
            // IsBusy blocks the row commands during navigation, and the finally block restores it
            // even if navigation throws.
            IsBusy = true;
            try
            {                 
                await this.Show<EditTradeViewModel>(new EditTradeViewModel.NavParameter
                {
                    TradeId = model.Id,
                    MarketId = model.MarketId,
                    MarketName = model.MarketName,
                    BetPer = model.BetPer,
                    SellPrice = model.SellPrice,
                    BuyPrice = model.BuyPrice,
                    CurrencyCode = model.CurrencyCode,
                    ProductType = model.ProductType,
                    QuantityConversionFactor = model.QuantityConversionFactor
                });
            }
            finally
            {
                IsBusy = false;
            }
        }

        async Task OnCloseCommand(TradeItemViewModel model)
        {
            IsBusy = true;
            try
            {
                await this.Show<TradeCloseViewModel>(new TradeCloseViewModel.NavigationParameter
                {
                    TradeId = model.Id,
                    Quantity = model.Quantity.GetValueOrDefault(),
                    OpenPrice = model.OpenPrice,
                    CurrentPrice = model.CurrentPrice,
                    CurrentProfitLoss = model.ProfitOrLoss,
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
                });
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Unlike edit and close, this handler does not set IsBusy itself.
        /// </summary>
        Task OnMoreCommand(TradeItemViewModel model) => this.ExecuteMoreCommand(model, settingsService);

        void AddOrUpdatePosition(Domain.DomainEntities.TradeItemModel update)
        {
            // Rows are matched by trade id; only the first match is updated, and an unknown id
            // creates a new row inserted at its sorted position.
            var current = Positions.FirstOrDefault(pi => pi.Id == update.Id);
            if(current == null)
                Positions.AddSorted(update.CreateViewModel(), displayOrder);
            else 
                current.UpdateViewModel(update);
        }
    }
}
