/*
 * Runs a market trade ticket that can book either an immediate trade or an order. Init stores the
 * navigation values, and then each time the view appears, SubscribeToMarket loads the market
 * detail once and copies it into the shared Model. Only after that load completes does
 * SubscribePrices start streaming quotes into the bound price properties and the Prices panel.
 * Confirming goes through OnConfirmCommand, which guards with IsBusy, then SubmitTrade validates
 * the Model and hands it to ProcessTrade or ProcessOrder. Those two book the request, run any
 * copy, inverse or group follow-ups, and end by navigating away. Disappearing tears down the price
 * stream.
 */
using Obberio.Domain;
using Obberio.Domain.Analytics;
using Obberio.Domain.Commands;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.Domain.Extensions;
using Obberio.Domain.Logging;
using Obberio.Domain.Queries;
using Obberio.Domain.RequestAndResponse;
using Obberio.Domain.Streaming;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Resx;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Command = Xamarin.Forms.Command;
using OrderType = Obberio.Domain.Enums.OrderType;
using Obberio.UI.Core.Commands;

namespace Obberio.UI.Core.Views.Trade
{
    public class MarketTradeViewModel : SharedTradeViewModel
    {
        private decimal? sellPrice;
        public decimal? SellPrice
        {
            get => sellPrice;
            set
            {
                // Each setter here returns early when the value is unchanged, so OnPropertyChanged
                // only fires on a real change and bound views do not refresh needlessly.
                if (SellPrice == value)
                    return;

                sellPrice = value;
                OnPropertyChanged(nameof(SellPrice));
            }
        }

        private decimal? buyPrice;
        public decimal? BuyPrice
        {
            get => buyPrice;
            set
            {
                if (BuyPrice == value)
                    return;

                buyPrice = value;
                OnPropertyChanged(nameof(BuyPrice));
            }
        }

        /// <summary>
        /// Bound to the sell and buy buttons; its CanExecute is !IsBusy, so direction changes are
        /// blocked while a booking runs.
        /// </summary>
        public ICommand DirectionCommand { get; }

        private EnuTradeDirection direction;
        /// <summary>
        /// The direction shown by the view; OnDirectionCommand keeps it in step with
        /// Model.TradeDirection, which is what the booking request actually sends.
        /// </summary>
        public EnuTradeDirection Direction
        {
            get => direction;
            set
            {
                if (direction == value)
                    return;

                direction = value;
                OnPropertyChanged(nameof(Direction));
            }
        }

        private string marketName;
        public string MarketName
        {
            get => marketName;
            set
            {
                if (string.Equals(marketName, value))
                    return;

                marketName = value;
                OnPropertyChanged(nameof(MarketName));
            }
        }

        private string matchedMarketLabel;
        public string MatchedMarketLabel
        {
            get => matchedMarketLabel;
            set
            {
                if (string.Equals(matchedMarketLabel, value))
                    return;

                matchedMarketLabel = value;
                OnPropertyChanged(nameof(MatchedMarketLabel));
            }
        }

        private bool tabSelectionEnabled = true;
        public bool TabSelectionEnabled
        {
            get => tabSelectionEnabled;
            set
            {
                if (tabSelectionEnabled == value)
                    return;

                tabSelectionEnabled = value;
                OnPropertyChanged(nameof(TabSelectionEnabled));
            }
        }

        private bool isMatchedMarket;
        public bool IsMatchedMarket
        {
            get => isMatchedMarket;
            set
            {
                if (isMatchedMarket == value)
                    return;

                isMatchedMarket = value;
                OnPropertyChanged(nameof(IsMatchedMarket));
            }
        }

        public ICommand ConfirmCommand { get; }
        
        private TradeSource tradeSource;
        public TradeSource TradeSource
        {
            get => tradeSource;
            set
            {
                if (Equals(tradeSource, value))
                    return;

                tradeSource = value;
                OnPropertyChanged(nameof(TradeSource));
            }
        }

        /// <summary>
        /// Only these two values are offered, so the ticket can pick a market or limit order type
        /// and nothing else.
        /// </summary>
        public IEnumerable<OrderType> OrderTypes { get; } = new List<OrderType> { OrderType.Market, OrderType.Limit };

        /// <summary>The mid price from the price stream, where 006's ticket starts its price, stop and limit.</summary>
        public decimal? MidPrice { get; private set; }

        /// <summary>The prices for 006's price panel, whose sell and buy buttons place the trade in that direction.</summary>
        public MarketPricePanelViewModel Prices { get; } = new MarketPricePanelViewModel();

        /// <summary>
        /// All dependencies are injected once in the constructor and never reassigned.
        /// </summary>
        private readonly ISettingsService settingsService;
        private readonly IMarketDetailQuery marketDetailQuery;
        private readonly IPriceStream priceStream;
        private readonly IDebugLogger debugLogger;
        private readonly IInstructionCommand<TradeOpenedInstruction, OpenTradeRequest> openTradeCommand;
        private readonly IInstructionCommand<OrderCreatedInstruction, CreateOrderRequest> createOrderCommand;
        private readonly IProcessCopiedTradeCommand processCopiedTradeCommand;
        private readonly IProcessInversedTradeCommand processInversedTradeCommand;
        private readonly IPublishToGroupCommand publishToGroupCommand;
        private readonly IProcessCopiedOrderCommand processCopiedOrderCommand;
        private readonly IProcessInversedOrderCommand processInversedOrderCommand;
        private readonly IEventLogger eventLogger;

        /// <summary>
        /// Handle for the live quote stream; it is set by SubscribePrices after the market loads
        /// and is disposed and nulled in OnViewDisappearing.
        /// </summary>
        private IDisposable priceSubscription;
        /// <summary>
        /// Handle for the one-shot market detail load; SubscribeToMarket disposes any earlier one
        /// before starting another, so a retry never leaves two loads running.
        /// </summary>
        private IDisposable marketSubscription;
        private IDisposable fundsRequiredSubscription;
        /// <summary>
        /// Kept from Init so the market load can build a TradeTicketNavParameter from it, and so
        /// the booking follow-ups can read the copied and inversed execution providers and
        /// SourceUserId.
        /// </summary>
        private MarketTradeNavParameter navParameter;
        /// <summary>
        /// The external market id used for the detail lookup, the price subscription and the filter
        /// on incoming quotes; it must be set by Init before the view appears.
        /// </summary>
        private string marketId;
        /// <summary>
        /// Stays null until the market load succeeds; SubmitTrade returns silently while it is
        /// null, so confirming before the load finishes does nothing.
        /// </summary>
        private MarketDetailModel marketDetail;
        /// <summary>
        /// Set to true as soon as a booking returns a non-rejected instruction. The catch in
        /// OnConfirmCommand reads it to decide between an indeterminate-outcome alert and a retry
        /// offer, so an exception during follow-up calls never offers to book twice.
        /// </summary>
        private bool tradeBooked;

        public MarketTradeViewModel(IMarketDetailQuery marketDetailQuery,
            IPriceStream priceStream,
            ISettingsService settingsService,
            IFeatureToggles featureToggles,
            IDebugLogger debugLogger,
            IInstructionCommand<TradeOpenedInstruction, OpenTradeRequest> openTradeCommand,
            IInstructionCommand<OrderCreatedInstruction, CreateOrderRequest> createOrderCommand,
            IProcessCopiedTradeCommand processCopiedTradeCommand,
            IProcessInversedTradeCommand processInversedTradeCommand,
            IPublishToGroupCommand publishToGroupCommand,
            IProcessCopiedOrderCommand processCopiedOrderCommand,
            IProcessInversedOrderCommand processInversedOrderCommand,
            TradeModel tradeModel,
            IEventLogger eventLogger)
            :base(featureToggles, tradeModel)
        {
            this.marketDetailQuery = marketDetailQuery;
            this.priceStream = priceStream;
            this.settingsService = settingsService;
            this.debugLogger = debugLogger;
            this.openTradeCommand = openTradeCommand;
            this.createOrderCommand = createOrderCommand;
            this.processCopiedTradeCommand = processCopiedTradeCommand;
            this.processInversedTradeCommand = processInversedTradeCommand;
            this.publishToGroupCommand = publishToGroupCommand;
            this.processCopiedOrderCommand = processCopiedOrderCommand;
            this.processInversedOrderCommand = processInversedOrderCommand;
            this.eventLogger = eventLogger;

            // Confirm and both commands here share the !IsBusy guard with OnConfirmCommand's own
            // IsBusy check, so a second tap during a booking is ignored.
            DirectionCommand = new Command<EnuTradeDirection>(OnDirectionCommand, _ => !IsBusy);
            ConfirmCommand = new Command(async () => await OnConfirmCommand(), () => !IsBusy);
            // The panel's buttons trade in one step: the TradeDirection value is cast by its
            // underlying number to EnuTradeDirection, applied as the direction, and then confirmed
            // at once.
            Prices.ExecuteCommand = new Command<TradeDirection>(async d =>
            {
                OnDirectionCommand((EnuTradeDirection)d);
                await OnConfirmCommand();
            }, _ => !IsBusy);
        }

        /// <summary>
        /// Must run before the view appears, because SubscribeToMarket depends on marketId and
        /// navParameter being set here; it only copies values and starts nothing.
        /// </summary>
        public void Init(MarketTradeNavParameter navigationParameter)
        {
            navParameter = navigationParameter;
            TradeSource = navigationParameter.TradeSource;
            MarketName = navigationParameter.MarketName;
            marketId = navigationParameter.MarketId;
            IsMatchedMarket = navigationParameter.IsMatchedMarket;
            Direction = navigationParameter.RequestedTradeDirection;
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();

            // The market is loaded again on every appearance, and that load in turn restarts the
            // price stream that OnViewDisappearing stopped.
            SubscribeToMarket();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();

            // The price subscription is disposed and nulled before unsubscribing from the stream,
            // so no late quote reaches the view after it has gone.
            fundsRequiredSubscription?.Dispose();
            priceSubscription?.Dispose();
            priceSubscription = null;

            // The fire-and-forget unsubscribe logs on success. Any error from it is only logged.
            priceStream.Unsubscribe(new[] { marketId })
                       .ToObservable()
                       .Subscribe(_ => debugLogger.WriteLine("Unsubscribed prices"), ex => ex.Log());
        }

        private void SubscribeToMarket()
        {
            marketSubscription?.Dispose();

            // FirstAsync takes the first market value and then completes; an empty sequence ends
            // in an error instead. The query is subscribed on the default scheduler, and results
            // come back on the SynchronizationContext captured when this method runs, so the Model
            // updates happen on that context.
            marketSubscription = marketDetailQuery.GetByExternalId(marketId)
                                                  .FirstAsync()
                                                  .SubscribeOn(Scheduler.Default)
                                                  .ObserveOn(SynchronizationContext.Current)
                                                  .Subscribe(market =>
                                                  {
                                                      marketDetail = market;

                                                      Model.MarketId = market.MarketId;
                                                      Model.BetPer = market.BetPer;
                                                      Model.QuantityConversionFactor = market.QuantityConversionFactor;
                                                      // A missing MinQuantity becomes 1 here. MaxQuantity
                                                      // is rounded up to a whole number, so 2.3 becomes 3
                                                      // and null becomes 1; a value beyond Int32 range
                                                      // makes Convert.ToInt32 throw.
                                                      Model.MinQuantity = market.MinQuantity ?? 1;
                                                      Model.MarketName = market.Name;
                                                      Model.CurrencyCode = market.CurrencyCode;
                                                      Model.MaxQuantity = Convert.ToInt32(Math.Ceiling(market.MaxQuantity ?? 1));
                                                      Model.ProductType = market.MarketType;

                                                      // Passes the loaded detail on through the
                                                      // TradeTicketNavParameter overload of Init, built
                                                      // from the stored navigation values.
                                                      Init(new TradeTicketNavParameter(navParameter)
                                                      {
                                                          MarketDetail = marketDetail,
                                                      });

                                                      // A quantity that is already set is kept. Otherwise
                                                      // the raw market minimum is used, which stays null
                                                      // when the market has none, and SubmitTrade then
                                                      // asks for a quantity.
                                                      if (!Model.Quantity.HasValue)
                                                      {
                                                          Model.Quantity = market.MinQuantity;
                                                      }

                                                      SetCopyTrade();

                                                      // The third Subscribe argument, SubscribePrices, is
                                                      // the completion handler. It runs only after
                                                      // FirstAsync has delivered a market, so prices never
                                                      // stream before the Model is filled and never stream
                                                      // after a failed load.
                                                      TabSelectionEnabled = true;
                                                  }, async ex =>
                                                  {
                                                      // On a load failure the user chooses between
                                                      // retrying, which calls SubscribeToMarket again and
                                                      // replaces this subscription, and cancelling, which
                                                      // closes the ticket. The error is logged only once
                                                      // that choice has been handled.
                                                      if (await this.DisplayAlert(Resources.TradeCloseView_GetMarketAlert_Title,
                                                                                  Resources.TradeCloseView_GetMarketAlert_Message,
                                                                                  Resources.AlertMessage_Retry,
                                                                                  Resources.AlertMessage_Cancel))
                                                      {
                                                          SubscribeToMarket();
                                                      }
                                                      else
                                                      {
                                                          await this.Close(true);
                                                      }

                                                      ex.Log();
                                                  }, SubscribePrices);
        }

        protected void SubscribePrices()
        {
            // SelectMany flattens each batch the stream pushes into single messages, and Where
            // keeps only those for this market. The check inside the handler repeats that filter
            // after the hop to the captured context.
            priceSubscription = priceStream.Subscribe(new[] { marketId })
                                           .SubscribeOn(Scheduler.Default)
                                           .SelectMany(m => m)
                                           .Where(p => p?.MarketId == marketId)
                                           .ObserveOn(SynchronizationContext.Current)
                                           .Subscribe(priceUpdateMessage =>
                                           {
                                               if (priceUpdateMessage == null || marketId != priceUpdateMessage.MarketId)
                                                   return;

                                               SellPrice = priceUpdateMessage.Sell;
                                               BuyPrice = priceUpdateMessage.Buy;
                                               // MidPrice has a private setter and raises no change
                                               // notification, so readers see the latest quote only
                                               // when they next read it.
                                               MidPrice = priceUpdateMessage.MidPrice;
                                               Prices.SellPrice = priceUpdateMessage.Sell;
                                               Prices.BuyPrice = priceUpdateMessage.Buy;
                                               Prices.DecimalPlaces = priceUpdateMessage.DecimalPlaces;
                                               // The view model's SellPrice and BuyPrice set above
                                               // are separate from Model.SellPrice and
                                               // Model.BuyPrice, which SubmitTrade checks before
                                               // booking.
                                               UpdatePrice(priceUpdateMessage);
                                           }, OnError);

            // Because an error handler is supplied, Rx does not rethrow, but the subscription
            // still ends after the error, so no further quotes arrive until the view appears again
            // and resubscribes.
            void OnError(Exception a)
            {
                // This is to stop the app closing when the web socket client has an error
            }
        }

        private async Task SubmitTrade()
        {
            // Returns without any alert when the market detail or its sizing values have not
            // loaded yet.
            if (marketDetail == null ||
                Model.BetPer == null ||
                Model.QuantityConversionFactor == null)
            {
                return;
            }

            // The checks run in a fixed order and stop at the first failure: prices loaded, market
            // open, quantity set, order fields valid, stop valid, limit valid. Each failure shows
            // one alert and books nothing.
            if (Model.BuyPrice == null || Model.SellPrice == null)
            {
                await this.DisplayAlert(Resources.MarketTradeVM_PriceNotLoaded, Resources.MarketTradeVM_PriceNotLoadedDetail, Resources.AlertMessage_OK);
                return;
            }

            // A closed market blocks only immediate trades, so orders can still be placed outside
            // trading hours. The alert shows the trading window as local HH:mm, and a missing time
            // falls back to the default DateTime.
            if (!marketDetail.IsOpen() && !Model.IsOrder)
            {
                await this.DisplayAlert(Resources.MarketTradeVM_MarketClosed,
                    string.Format(Resources.MarketTradeVM_MarketClosedDetail,
                        marketDetail.StartTrading.GetValueOrDefault().ToLocalTime().ToString("HH:mm")
                        , marketDetail.EndTrading.GetValueOrDefault().ToLocalTime().ToString("HH:mm")),
                    Resources.AlertMessage_OK);
                return;
            }

            // Rejects both a null quantity and any non-positive one, so a quantity of 0 gets the
            // missing-quantity alert.
            if (Model.Quantity == null || Model.Quantity <= 0)
            {
                await this.DisplayAlert(Resources.MarketTradeVM_MissingQuantity,
                                          Resources.MarketTradeVM_SetQuantity,
                                          Resources.AlertMessage_OK);
                return;
            }

            if (Model.IsOrder)
            {
                // Validate returns a message describing the problem, and an empty or null message
                // means the order type, direction and price agree with the current quotes.
                var message = OrderExtensions.Validate(Model.OrderType, Model.TradeDirection, Model.OrderPrice, Model.SellPrice, Model.BuyPrice);
                if (!string.IsNullOrEmpty(message))
                {
                    await this.DisplayAlert(Resources.OrderValidation_OrderValidationTitle, message, Resources.AlertMessage_OK);
                    return;
                }
            }

            if (!Model.IsStopValid)
            {
                await this.DisplayAlert(Resources.MarketTradeVM_InvalidStop,
                    Resources.MarketTradeVM_SetStop,
                    Resources.AlertMessage_OK);
                return;
            }

            if (!Model.IsLimitValid)
            {
                await this.DisplayAlert(Resources.MarketTradeVM_InvalidLimit,
                    Resources.MarketTradeVM_SetLimit,
                    Resources.AlertMessage_OK);
                return;
            }


            if (Model.IsOrder)
            {
                await ProcessOrder();
            }
            else
            {
                await ProcessTrade();
            }
        }

        private async Task ProcessTrade()
        {
            // The shared fields are bound from the Model; an immediate trade needs nothing beyond
            // them.
            var request = BindModelToRequest<OpenTradeRequest>();
            var instruction = await openTradeCommand.Execute(request);

            // A null instruction means the outcome is unknown. The busy flag is cleared first so
            // the indicator does not stay up behind the alert, and then the user is sent to the
            // root to check their positions instead of retrying.
            if (instruction == null)
            {
                ConfirmIsBusy = false;
                await this.DisplayAlert(Resources.SharedTradeViewModel_IndeterminateBookingTitle,
                                          Resources.SharedTradeViewModel_IndeterminateBookingDescription,
                                          Resources.SharedTradeViewModel_ViewPositions);
                await this.CloseToRoot(true);
                return;
            }

            // A rejection leaves the ticket open so the user can adjust and confirm again;
            // OnConfirmCommand's finally clears the busy flags.
            if (!string.IsNullOrEmpty(instruction.RejectionReason))
            {
                await this.DisplayAlert(Resources.MarketTradeVM_UnableToOpenTrade, instruction.RejectionReason, Resources.AlertMessage_OK);
                return;
            }

            // Marked as booked before any follow-up call, so an exception from logging, copying or
            // publishing is reported as an indeterminate booking rather than offered for retry.
            tradeBooked = true;
            await LogOpenedTradeEvent(instruction);

            // The copy follow-up runs only when the Model has a copy trade id and the navigation
            // supplied a copied execution provider; the inverse follow-up below follows the same
            // rule.
            if (!string.IsNullOrEmpty(Model.CopyTradeId) && navParameter.CopiedExecutionProvider != null)
                await processCopiedTradeCommand.Execute(Model.CopyTradeId,
                    navParameter.CopiedExecutionProvider,
                    instruction.Trade.Id,
                    navParameter.SourceUserId);

            if (!string.IsNullOrEmpty(Model.InverseTradeId) && navParameter.InversedExecutionProvider != null)
                await processInversedTradeCommand.Execute(Model.InverseTradeId,
                    navParameter.InversedExecutionProvider,
                    instruction.Trade.Id,
                    navParameter.SourceUserId);

            if (!string.IsNullOrEmpty(Model.FromGroupId))
            {
                // The group post carries the new trade id with the execution provider read from
                // current settings, not one taken from the navigation.
                await publishToGroupCommand.Execute(Model.FromGroupId, new PublishTradeModel
                {
                    TradeId = instruction.Trade.Id,
                    ExecutionProvider = settingsService.GetExecutionProvider(),
                });
            }
            
            // When the alert returns true the user goes to comment on the new position; otherwise
            // the ticket closes to the root.
            if (await this.DisplayAlert(string.Format(Resources.SharedTradeViewModel_PositionOpenedTitle, instruction.Trade.MarketName), null,
                                                         Resources.MarketTradeViewModel_AddComment,
                                                         Resources.AlertMessage_OK))
            {
                await NavigateToComment(instruction.Trade.Id, false);
            }
            else
            {
                await this.CloseToRoot(true);
            }

            ConfirmIsBusy = false;
        }

        private async Task ProcessOrder()
        {
            // SubmitTrade already routes here only for orders; this check keeps the method from
            // booking a non-order if it is called from elsewhere.
            if (!Model.IsOrder)
            {
                return;
            }

            // An order needs an explicit price, so a missing one stops here before any request is
            // built.
            if (!Model.OrderPrice.HasValue)
            {
                await this.DisplayAlert(Resources.MarketTradeVM_MissingOrderPrice,
                    Resources.MarketTradeVM_SetOrderPrice,
                    Resources.AlertMessage_OK);
                return;
            }

            // The common fields come from BindModelToRequest; the order price and type are then
            // added on top, and Value is safe because HasValue was just checked.
            var request = BindModelToRequest<CreateOrderRequest>();
            request.OrderPrice = Model.OrderPrice.Value;
            request.OrderType = Model.OrderType;

            var instruction = await createOrderCommand.Execute(request);

            // The steps from here on mirror ProcessTrade, except that the ids come from
            // instruction.Order, the copy and inverse follow-ups use the order commands, and no
            // opened-trade event is logged.
            if (instruction == null)
            {
                ConfirmIsBusy = false;
                await this.DisplayAlert(Resources.SharedTradeViewModel_IndeterminateBookingTitle,
                                        Resources.SharedTradeViewModel_IndeterminateBookingDescription,
                                        Resources.SharedTradeViewModel_ViewPositions);
                await this.CloseToRoot(true);
                return;
            }

            if (!string.IsNullOrEmpty(instruction.RejectionReason))
            {
                await this.DisplayAlert(Resources.MarketTradeVM_UnableToOpenTrade, instruction.RejectionReason, Resources.AlertMessage_OK);
                return;
            }

            tradeBooked = true;

            if (!string.IsNullOrEmpty(Model.CopyTradeId) && navParameter.CopiedExecutionProvider != null)
                await processCopiedOrderCommand.Execute(Model.CopyTradeId,
                    navParameter.CopiedExecutionProvider,
                    instruction.Order.Id,
                    navParameter.SourceUserId);

            if (!string.IsNullOrEmpty(Model.InverseTradeId) && navParameter.InversedExecutionProvider != null)
                await processInversedOrderCommand.Execute(Model.InverseTradeId,
                    navParameter.InversedExecutionProvider,
                    instruction.Order.Id,
                    navParameter.SourceUserId);

            if (!string.IsNullOrEmpty(Model.FromGroupId))
            {
                await publishToGroupCommand.Execute(Model.FromGroupId, new PublishOrderModel
                {
                    OrderId = instruction.Order.Id,
                    ExecutionProvider = settingsService.GetExecutionProvider(),
                });
            }
            
            if (await this.DisplayAlert(string.Format(Resources.SharedTradeViewModel_OrderCreatedTitle, instruction.Order.MarketName), null,
                                                         Resources.MarketTradeViewModel_AddComment,
                                                         Resources.AlertMessage_OK))
            {
                await NavigateToComment(instruction.Order.Id, true);
            }
            else
            {
                await this.CloseToRoot(true);
            }

            ConfirmIsBusy = false;
        }

        /// <summary>
        /// The constraints let one method fill both OpenTradeRequest and CreateOrderRequest, since
        /// the common fields come from IInstructionRequest. Missing BetPer or
        /// QuantityConversionFactor values default to 1, and both the point distances and the
        /// trigger prices for the stop and limit are sent.
        /// </summary>
        private T BindModelToRequest<T>() where T : class, IInstructionRequest, new()
        {
            var market = new T
            {
                MarketId = Model.MarketId,
                MarketName = Model.MarketName,
                TradeDirection = Model.TradeDirection,
                Quantity = Model.Quantity,
                PriceId = Model.PriceId,
                SellPrice = Model.SellPrice,
                BuyPrice = Model.BuyPrice,
                StopDistance = Model.StopPointsAway,
                LimitDistance = Model.LimitPointsAway,
                BetPer = Model.BetPer ?? 1,
                CurrencyCode = Model.CurrencyCode,
                QuantityConversionFactor = Model.QuantityConversionFactor ?? 1,
                StopPrice = Model.StopTriggerPrice,
                LimitPrice = Model.LimitTriggerPrice,
                IsForceOpen = Model.IsForceOpen,
                ProductType = Model.ProductType,
            };

            return market;
        }

        private async Task OnConfirmCommand()
        {
            // Returns early on re-entry, so a second trigger while a booking runs has no effect
            // even if a command's CanExecute has not refreshed yet.
            if (IsBusy)
            {
                return;
            }

            try
            {
                IsBusy = true;
                ConfirmIsBusy = true;
                // Reset on every attempt, so the catch below judges only the booking made in this
                // call.
                tradeBooked = false;

                // The stake check comes before any other validation, and failing it simply
                // returns; the finally still clears both busy flags.
                if (!IsValidStakeSize(true))
                {
                    return;
                }

                await SubmitTrade();
            }
            catch (Exception ex)
            {
                debugLogger.WriteLine($"Unable to place booking {ex}");
                // One manual retry is offered when nothing was booked. A failure in that retry
                // shows a final alert and is not offered again. The original exception is logged
                // only after the retry flow ends.
                if (tradeBooked)
                {
                    await this.DisplayAlert(Resources.SharedTradeViewModel_IndeterminateBookingTitle,
                                            Resources.SharedTradeViewModel_IndeterminateBookingDescription,
                                            Resources.SharedTradeViewModel_ViewPositions);
                    await this.CloseToRoot(true);
                }
                else if (await this.DisplayAlert(Resources.SharedTradeViewModel_BookingErrorTitle,
                                            Resources.SharedTradeViewModel_BookingErrorDescription,
                                            Resources.AlertMessage_TryAgain,
                                            Resources.AlertMessage_OK))
                {
                    try
                    {
                        // The retry runs the full validation again before booking.
                        await SubmitTrade();
                    }
                    catch (Exception ex1)
                    {
                        debugLogger.WriteLine($"Unable to place booking {ex1}");
                        await this.DisplayAlert(Resources.SharedTradeViewModel_BookingErrorTitle,
                                                Resources.SharedTradeViewModel_BookingErrorDescription,
                                                Resources.AlertMessage_OK);
                    }
                }

                // Reached whichever branch ran above, including after a successful retry.
                ex.Log();
            }
            finally
            {
                // Always runs, so the ticket becomes usable again after a success, a validation
                // stop, a rejection or an exception.
                ConfirmIsBusy = false;
                IsBusy = false;
            }

        }

        private async Task NavigateToComment(string id, bool isOrder)
        {
            // Closes to the root before pushing the comment list, so going back from the comments
            // lands on the root and not on this ticket.
            await this.CloseToRoot(true);

            // This local shadows the navParameter field; it builds fresh parameters for the
            // comment list and leaves the ticket's own stored values untouched.
            var navParameter = new CommentListViewModel.NavigationParameter
            {
                TradeId = id,
                IsOrder = isOrder,
                ExecutionProvider = settingsService.GetExecutionProvider(),
                IsReadyToComment = true
            };

            await this.Show<CommentListViewModel>(navParameter, true, true);
        }

        private void OnDirectionCommand(EnuTradeDirection direction)
        {
            // Sets the Model direction, which the booking request reads, and the bound Direction,
            // which the view shows, together so they never disagree.
            Model.TradeDirection = direction;
            Direction = direction;
        }

        private async Task LogOpenedTradeEvent(TradeOpenedInstruction instruction)
        {
            try
            {
                // The "u" format writes the universal sortable pattern without converting the time
                // zone, and a missing trade timestamp falls back to the current UTC time.
                // IsManualCopy is "true" or "false" in lower case, and "false" when TradeSource is
                // null.
                var properties = new Dictionary<string, string>
                {
                    { "TradeId", instruction.Trade.Id },
                    { "OpenTimestamp", (instruction.Trade.Timestamp ?? DateTime.UtcNow).ToString("u") },
                    { "IsManualCopy", TradeSource?.IsCopyOrInverse.ToString().ToLowerInvariant() ?? "false"},
                };

                // Any exception from building or sending the event is discarded, so ProcessTrade
                // goes on to its follow-up steps whatever happens here.
                await eventLogger.TrackEvent("TradeOpened", properties);
            }
            catch (Exception)
            {
            }
        }
    }
}
