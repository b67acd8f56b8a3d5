/*
 * Init copies a NavigationParameter into the properties and into the private sellPrice and
 * buyPrice, and it must run before the view appears, because OnViewAppearing subscribes by
 * MarketId. While the view shows, each price update for that market replaces the last quote and
 * recomputes CurrentPrice and ProfitLoss. OnViewDisappearing drops the subscription and
 * unsubscribes the market. OnClose, reached through CloseCommand, sends the latest quote it holds,
 * so if no update has arrived it sends the row's prices and no price id.
 */
using System;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Obberio.Domain.Commands;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.Domain.Extensions;
using Obberio.Domain.RequestAndResponse;
using Obberio.Domain.Streaming;
using Obberio.UI.Core.Resx;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Trade
{
    /// <summary>
    /// Closes an open trade (TradeCloseView): its quantity, entry price, stop and limit as opened,
    /// the price it would close at and its profit kept current from the price stream, and the
    /// close command, which asks for confirmation and sends the whole quantity to the broker.
    /// </summary>
    public class TradeCloseViewModel : BaseViewModel, IProfitable
    {
        /// <summary>
        /// The trade to close, as its positions row shows it.
        /// </summary>
        public class NavigationParameter
        {
            public string TradeId { get; set; }
            public string ExecutionProvider { get; set; }
            public string MarketId { get; set; }
            public string MarketName { get; set; }
            public decimal Quantity { get; set; }
            public decimal? OpenPrice { get; set; }
            public decimal? CurrentPrice { get; set; }
            public decimal? CurrentProfitLoss { get; set; }
            public decimal? StopTriggerPrice { get; set; }
            public decimal? LimitTriggerPrice { get; set; }
            public EnuTradeDirection TradeDirection { get; set; }
            public decimal? BetPer { get; set; }
            /// <summary>
            /// These are the row's last quote, which the close request uses until the stream sends
            /// a newer one.
            /// </summary>
            public decimal? SellPrice { get; set; }
            public decimal? BuyPrice { get; set; }
            public string CurrencyCode { get; set; }
            public ProductType ProductType { get; set; }
            public decimal? QuantityConversionFactor { get; set; }
        }

        private readonly IPriceStream priceStream;
        private readonly ICloseTradeCommand closeTradeCommand;
        /// <summary>
        /// This is set only while the view shows, and OnViewDisappearing checks it to decide
        /// whether to unsubscribe the market.
        /// </summary>
        private IDisposable priceSubscription;
        private string tradeId;
        private string marketName;
        private decimal? quantity;
        private decimal? openPrice;
        private decimal? currentPrice;
        private decimal? profitLoss;
        private decimal? stopPrice;
        private decimal? limitPrice;
        /// <summary>
        /// The last quote is kept without change notification because the screen shows only
        /// CurrentPrice, which is derived from it.
        /// </summary>
        private decimal? sellPrice;
        private decimal? buyPrice;
        /// <summary>
        /// This is null until the first price update, because Init does not set it.
        /// </summary>
        private string priceId;

        public TradeCloseViewModel(IPriceStream priceStream, ICloseTradeCommand closeTradeCommand)
        {
            this.priceStream = priceStream;
            this.closeTradeCommand = closeTradeCommand;
            // OnClose catches its own exceptions and resets IsBusy, so a failed close does not
            // leave the command stuck.
            CloseCommand = new Command(async () => await OnClose());
        }

        public ICommand CloseCommand { get; }

        public string TradeId { get => tradeId; set => SetProperty(ref tradeId, value); }

        public string MarketName { get => marketName; set => SetProperty(ref marketName, value); }

        /// <summary>
        /// These plain properties raise no change notification and are set only in Init.
        /// </summary>
        public string MarketId { get; set; }

        public string CurrencyCode { get; set; }

        public ProductType ProductType { get; set; }

        public EnuTradeDirection TradeDirection { get; set; }

        public decimal? BetPer { get; set; }

        public decimal? QuantityConversionFactor { get; set; }

        public decimal? Quantity { get => quantity; set => SetProperty(ref quantity, value); }

        public decimal? OpenPrice { get => openPrice; set => SetProperty(ref openPrice, value); }

        /// <summary>
        /// The price the trade closes at: the sell price for a buy, the buy price for a sell.
        /// </summary>
        public decimal? CurrentPrice { get => currentPrice; set => SetProperty(ref currentPrice, value); }

        public decimal? ProfitLoss { get => profitLoss; set => SetProperty(ref profitLoss, value); }

        public decimal? StopPrice { get => stopPrice; set => SetProperty(ref stopPrice, value); }

        public decimal? LimitPrice { get => limitPrice; set => SetProperty(ref limitPrice, value); }

        /// <summary>
        /// The whole quantity is closed: the screen offers no part close.
        /// </summary>
        public bool EnablePartCloseAdjustment => false;

        public bool IsPartClosing => false;

        public void Init(NavigationParameter parameter)
        {
            TradeId = parameter.TradeId;
            MarketId = parameter.MarketId;
            MarketName = parameter.MarketName;
            Title = parameter.MarketName;
            Quantity = parameter.Quantity;
            OpenPrice = parameter.OpenPrice;
            // The row's price and profit show until the first stream update replaces them.
            CurrentPrice = parameter.CurrentPrice;
            ProfitLoss = parameter.CurrentProfitLoss;
            StopPrice = parameter.StopTriggerPrice;
            LimitPrice = parameter.LimitTriggerPrice;
            TradeDirection = parameter.TradeDirection;
            BetPer = parameter.BetPer;
            sellPrice = parameter.SellPrice;
            buyPrice = parameter.BuyPrice;
            CurrencyCode = parameter.CurrencyCode;
            ProductType = parameter.ProductType;
            QuantityConversionFactor = parameter.QuantityConversionFactor;
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();

            // Disposing any earlier subscription means a second appearance without a disappearance
            // still leaves one subscription feeding updates.
            priceSubscription?.Dispose();
            // Updates come in batches, so SelectMany flattens them. Nulls and other markets are
            // dropped, and results are observed on the context of the thread running
            // OnViewAppearing. The empty error handler ends the subscription quietly, and prices
            // then stay frozen until the view appears again.
            priceSubscription = priceStream.Subscribe(new[] { MarketId })
                .SubscribeOn(Scheduler.Default)
                .SelectMany(prices => prices)
                .Where(p => p != null && p.MarketId == MarketId)
                .ObserveOn(SynchronizationContext.Current ?? new SynchronizationContext())
                .Subscribe(OnPriceUpdated, _ => { });
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();

            // A disappearance with no subscription leaves the market subscribed as it was.
            if (priceSubscription != null)
            {
                priceSubscription.Dispose();
                priceSubscription = null;
                priceStream.Unsubscribe(new[] { MarketId });
            }
        }

        /// <summary>
        /// Asks for confirmation, then closes the trade; a rejection or an unknown outcome keeps
        /// the screen open, a close shows the closing price and goes back.
        /// </summary>
        public async Task OnClose()
        {
            // A second tap during a close is dropped, and the finally block clears IsBusy on every
            // path.
            if (IsBusy)
            {
                return;
            }

            try
            {
                IsBusy = true;

                // A null, zero or negative quantity is refused before any confirmation or request.
                if (Quantity == null || Quantity <= 0)
                {
                    await DisplayAlert(Resources.Booking_UnableToCloseTradeTitle,
                        Resources.Booking_UnableToCloseTradeMessage_InvalidQty,
                        Resources.AlertMessage_OK);
                    return;
                }

                if (!await DisplayAlert(Resources.OpenPositionsViewModel_CloseConfirmTitle,
                        string.Format(Resources.OpenPositionsViewModel_CloseConfirmDescription, MarketName),
                        Resources.AlertMessage_Yes, Resources.AlertMessage_No))
                {
                    return;
                }

                // Quantity.Value is safe after the check above. Both quantities are the whole
                // position, and a null OpenPrice is sent as 0.
                var response = await closeTradeCommand.Execute(new CloseTradeRequest
                {
                    TradeId = TradeId,
                    MarketId = MarketId,
                    PriceId = priceId,
                    SellPrice = sellPrice,
                    BuyPrice = buyPrice,
                    EntryPrice = OpenPrice.GetValueOrDefault(),
                    TradeDirection = TradeDirection,
                    Quantity = Quantity.Value,
                    ClosingQuantity = Quantity,
                });

                // A null response means the outcome is unknown, so the screen stays open.
                if (response == null)
                {
                    await DisplayAlert(Resources.GroupChatViewModel_IndeterminateBookingTitle,
                        Resources.GroupChatViewModel_IndeterminateBookingDescription,
                        Resources.AlertMessage_OK);
                    return;
                }

                // The broker's own reason text is shown as the alert message.
                if (!string.IsNullOrEmpty(response.RejectionReason))
                {
                    await DisplayAlert(Resources.Booking_UnableToCompleteInstructionTitle,
                        response.RejectionReason,
                        Resources.AlertMessage_OK);
                    return;
                }

                // A missing Trade formats as an empty close price rather than failing.
                await DisplayAlert(null,
                    string.Format(Resources.BaseOpenGroupedPositionsViewModel_ClosedTradeDescription, MarketName, response.Trade?.ClosePrice),
                    Resources.AlertMessage_OK);

                await Close(true);
            }
            catch (Exception)
            {
                await DisplayAlert(Resources.Booking_UnableToCloseTradeTitle,
                    Resources.Booking_UnableToCloseTradeMessage,
                    Resources.AlertMessage_OK);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// For example, if a buy trade gets Sell 102 and Buy 103, CurrentPrice becomes 102, and for
        /// a sell trade it becomes 103. ProfitLoss then comes from ToUnrealisedPnl with OpenPrice
        /// and that price.
        /// </summary>
        private void OnPriceUpdated(PriceUpdateModel update)
        {
            sellPrice = update.Sell;
            buyPrice = update.Buy;
            priceId = update.PriceId;
            // Only Buy takes the sell price, and every other direction takes the buy price.
            CurrentPrice = TradeDirection == EnuTradeDirection.Buy ? update.Sell : update.Buy;
            ProfitLoss = this.ToUnrealisedPnl(OpenPrice, CurrentPrice);
        }
    }
}
