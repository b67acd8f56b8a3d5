/*
 * Places a new order on the MT4 server for a CreateOrderRequest and returns it as an
 * OrderCreatedInstruction. Execute runs the blocking placement on the thread pool.
 * PlaceStandaloneOrder takes a client from the shared QuoteConnectionManager and sends the order.
 * GetOperation turns the request's direction and order type into the server's Op value.
 */
using Obberio.Domain.Commands;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.RequestAndResponse;
using Obberio.Execution.MT4.Services;
using TradingAPI.MT4Server;

namespace Obberio.Execution.MT4.Commands
{
    internal class CreateOrderInstructionCommand : ICreateOrderCommand
    {
        private readonly QuoteConnectionManager quoteConnectionManager;

        public CreateOrderInstructionCommand(QuoteConnectionManager quoteConnectionManager)
        {
            this.quoteConnectionManager = quoteConnectionManager;
        }

        /// <summary>
        /// Any exception raised during placement, including an unmatched operation string or a
        /// server rejection, is caught here and returned as a RejectionReason instead of being
        /// thrown.
        /// </summary>
        public async Task<OrderCreatedInstruction> Execute(CreateOrderRequest createRequest)
        {
            try
            {
                return await Task
                    .Run(() => PlaceStandaloneOrder(createRequest))
                    .ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                return new OrderCreatedInstruction()
                {
                    RejectionReason = ex.Message
                };
            }
        }

        private OrderCreatedInstruction PlaceStandaloneOrder(CreateOrderRequest orderRequest)
        {
            var mtClient = quoteConnectionManager.GetClient();
            var mtOrderClient = new OrderClient(mtClient);

            // A missing stop or limit price is sent as 0, and the quantity and prices are
            // converted to single precision.
            var order = mtOrderClient.OrderSend(orderRequest.MarketId, GetOperation(orderRequest), Convert.ToSingle(orderRequest.Quantity),
                        Convert.ToSingle(orderRequest.OrderPrice), 10, Convert.ToSingle(orderRequest.StopPrice ?? 0),
                        Convert.ToSingle(orderRequest.LimitPrice ?? 0));

            // The ticket number becomes the order Id, and both quantities come from the lots the
            // server booked rather than from the request.
            return new OrderCreatedInstruction()
            {
                TradingAccountId = mtClient.User.ToString(),
                Order = new BookedOrder()
                {
                    Id = order.Ticket.ToString(),
                    MarketId = orderRequest.MarketId,
                    MarketName = orderRequest.MarketName,
                    CurrencyCode = orderRequest.CurrencyCode,
                    Direction = orderRequest.TradeDirection,
                    Quantity = Convert.ToDecimal(order.Lots),
                    NewOpenQuantity = Convert.ToDecimal(order.Lots),
                }
            };
        }

        private Op GetOperation(CreateOrderRequest createRequest)
        {
            // The direction name and the order type are joined into one string. For example, Sell
            // with a type named Stop gives "SellStop", which must match an Op member name exactly
            // or the order is rejected.
            var operation = $"{createRequest.TradeDirection}{createRequest.OrderType ?? 0}";

            if (!Enum.TryParse<Op>(operation, out Op ret))
                throw new Exception("Invalid operation string " + operation);

            return ret;
        }
    }
}
