/*
 * Opens an MT5 market trade. Execute runs PlaceOpeningTrade off the calling thread; it sends a buy
 * or sell at the request's price for that side and maps the server's ticket and lots into a booked
 * trade. Any exception, from the client or from a conversion, is returned as the rejection reason
 * instead of thrown.
 */
using Obberio.Domain.Commands;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.RequestAndResponse;
using Obberio.Execution.MT5.Services;
using OrderType = mtapi.mt5.OrderType;
using TradeDirection = Obberio.Domain.Enums.EnuTradeDirection;

namespace Obberio.Execution.MT5.Commands
{
    /// <summary>
    /// Opens a market trade on the MT5 server and reports any failure as a rejection reason.
    /// </summary>
    internal class OpenTradeInstructionCommand : IOpenTradeCommand
    {
        private readonly ApiConnectionManager apiConnectionManager;

        public OpenTradeInstructionCommand(ApiConnectionManager apiConnectionManager)
        {
            this.apiConnectionManager = apiConnectionManager;
        }

        public async Task<TradeOpenedInstruction> Execute(OpenTradeRequest openRequest)
        {
            try
            {
                return await Task.Run(() => PlaceOpeningTrade(openRequest)).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                return new TradeOpenedInstruction { RejectionReason = ex.Message };
            }
        }

        private TradeOpenedInstruction PlaceOpeningTrade(OpenTradeRequest openRequest)
        {
            // Only Buy counts as a buy; every other direction sends a sell at the request's
            // SellPrice.
            var isBuy = openRequest.TradeDirection == TradeDirection.Buy;
            // A null stop or limit is sent as 0.
            var order = apiConnectionManager.GetClient().OrderSend(openRequest.MarketId, Convert.ToDouble(openRequest.Quantity),
                Convert.ToDouble(isBuy ? openRequest.BuyPrice : openRequest.SellPrice), isBuy ? OrderType.Buy : OrderType.Sell,
                Convert.ToDouble(openRequest.StopPrice ?? 0), Convert.ToDouble(openRequest.LimitPrice ?? 0));

            // The trade id is the server ticket as a string, and the lots the server reports fill
            // both the quantity and the new open quantity.
            return new TradeOpenedInstruction
            {
                Trade = new BookedTrade
                {
                    Id = order.Ticket.ToString(),
                    MarketId = openRequest.MarketId,
                    MarketName = openRequest.MarketName,
                    CurrencyCode = openRequest.CurrencyCode,
                    Direction = openRequest.TradeDirection,
                    Quantity = Convert.ToDecimal(order.Lots),
                    NewOpenQuantity = Convert.ToDecimal(order.Lots)
                }
            };
        }
    }
}
