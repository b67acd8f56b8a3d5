/*
 * Opens a market trade on the MT4 server for an OpenTradeRequest and returns it as a BookedTrade
 * inside a TradeOpenedInstruction. Execute runs PlaceOpeningTrade on the thread pool. That method
 * takes a client from the shared QuoteConnectionManager, sends the order and copies the ticket and
 * booked lots into the reply.
 */
using Obberio.Domain.Commands;
using Obberio.Domain.Enums;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.RequestAndResponse;
using Obberio.Execution.MT4.Services;
using TradeDirection = Obberio.Domain.Enums.EnuTradeDirection;

namespace Obberio.Execution.MT4.Commands
{
    internal class OpenTradeInstructionCommand : IOpenTradeCommand
    {
        private readonly QuoteConnectionManager quoteConnectionManager;

        public OpenTradeInstructionCommand(QuoteConnectionManager quoteConnectionManager)
        {
            this.quoteConnectionManager = quoteConnectionManager;
        }

        /// <summary>
        /// Any exception from the connection or the server, such as a rejected order, is caught and
        /// returned as a RejectionReason rather than thrown to the caller.
        /// </summary>
        public async Task<TradeOpenedInstruction> Execute(OpenTradeRequest openRequest)
        {
            try
            {
                return await Task
                    .Run(() => PlaceOpeningTrade(openRequest))
                    .ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                return new TradeOpenedInstruction()
                {
                    RejectionReason = ex.Message
                };
            }
        }

        private TradeOpenedInstruction PlaceOpeningTrade(OpenTradeRequest openRequest)
        {
            var mtClient = quoteConnectionManager.GetClient();
            var mtOrderClient = new TradingAPI.MT4Server.OrderClient(mtClient);

            // Any direction other than Buy is sent as a Sell. The price is BuyPrice for a buy and
            // SellPrice otherwise, and a missing stop or limit price is sent as 0.
            var order = mtOrderClient.OrderSend(openRequest.MarketId,
                openRequest.TradeDirection == TradeDirection.Buy ? TradingAPI.MT4Server.Op.Buy : TradingAPI.MT4Server.Op.Sell,
               Convert.ToDouble(openRequest.Quantity), openRequest.TradeDirection == TradeDirection.Buy ? Convert.ToDouble(openRequest.BuyPrice) : Convert.ToDouble(openRequest.SellPrice), 10,
               Convert.ToDouble(openRequest.StopPrice ?? 0), Convert.ToDouble(openRequest.LimitPrice ?? 0));

            // The Id is the server's ticket number, and both quantities come from the lots the
            // server booked rather than from the requested quantity.
            return new TradeOpenedInstruction()
            {
                Trade = new BookedTrade()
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
