/*
 * Closes an open MT5 position on request and reports the result as a closed-trade instruction.
 * Execute runs the blocking close on a worker thread. PlaceClosingTrade sends the close through
 * the shared client from ApiConnectionManager and maps the returned order into a ClosedTrade.
 * After closing, it drops the symbol's market-data subscription unless another open order still
 * uses that symbol. Any exception from the close comes back as a RejectionReason instead of being
 * thrown.
 */
using Obberio.Domain.Commands;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.Domain.RequestAndResponse;
using Obberio.Execution.MT5.Services;
using Unity;
using mtapi.mt5;
using OrderType = mtapi.mt5.OrderType;
using TradeDirection = Obberio.Domain.Enums.EnuTradeDirection;

namespace Obberio.Execution.MT5.Commands
{
    internal class CloseTradeInstructionCommand : ICloseTradeCommand
    {
        private readonly ApiConnectionManager apiConnectionManager;

        public CloseTradeInstructionCommand(ApiConnectionManager apiConnectionManager)
        {
            this.apiConnectionManager = apiConnectionManager;
        }

        public async Task<TradeClosedInstruction> Execute(CloseTradeRequest closeRequest)
        {
            try
            {
                // The client call is synchronous, so Task.Run keeps it off the caller's thread; an
                // exception inside PlaceClosingTrade surfaces at this await and reaches the catch
                // below.
                var response = await Task.Run(() => PlaceClosingTrade(closeRequest)).ConfigureAwait(false);

                return response;
            }
            catch (Exception ex)
            {
                // Callers get failures as data: Trade stays unset and only the exception message
                // is carried.
                return new TradeClosedInstruction { RejectionReason = ex.Message };
            }
        }

        private TradeClosedInstruction PlaceClosingTrade(CloseTradeRequest closeRequest)
        {
            var client = apiConnectionManager.GetClient();

            // A Buy position is closed at the request's SellPrice and a Sell at its BuyPrice; the
            // order type passed matches the position's own direction.
            var oldOrder = client.OrderClose(Convert.ToInt64(closeRequest.TradeId), closeRequest.MarketId, closeRequest.TradeDirection == TradeDirection.Buy ? Convert.ToDouble(closeRequest.SellPrice) : Convert.ToDouble(closeRequest.BuyPrice), Convert.ToDouble(closeRequest.ClosingQuantity), closeRequest.TradeDirection == TradeDirection.Buy ? OrderType.Buy : OrderType.Sell, 0, mtapi.mt5.FillPolicy.Any, 0, null);

            UnsubsribeFromSymbol(oldOrder.Symbol);

            var closedTrade = new TradeClosedInstruction
            {
                Trade = new ClosedTrade
                {
                    TradeId = closeRequest.TradeId,
                    ClosePrice = Convert.ToDecimal(oldOrder.ClosePrice),
                    ProfitOrLoss = Convert.ToDecimal(oldOrder.DealInternalOut?.Profit ?? oldOrder.Profit),
                    Reference = oldOrder.Ticket.ToString(),
                    Timestamp = oldOrder.CloseTime
                }
            };

            return closedTrade;
        }

        private void UnsubsribeFromSymbol(string symbol)
        {
            // Errors here are swallowed, so a failed unsubscribe never turns an already completed
            // close into a rejection.
            try
            {
                var client = apiConnectionManager.GetClient();

                var subscribedMarkets = client.GetOpenedOrders().Select(x => x.Symbol).Distinct();

                // Another open order still quotes this symbol, so the subscription is kept.
                if (subscribedMarkets.Any(x => x == symbol))
                {
                    return;
                }

                client.Unsubscribe(symbol);
            }
            catch (Exception)
            {
            }
        }
    }
}
