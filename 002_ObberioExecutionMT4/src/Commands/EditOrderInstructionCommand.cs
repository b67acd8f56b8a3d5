/*
 * Changes a pending order on the MT4 server for an EditOrderRequest and reports the result as an
 * OrderEditedInstruction. Execute hands PlaceUpdatedOrder to the thread pool. That method takes a
 * client from the shared QuoteConnectionManager, modifies the order by its ticket and builds the
 * reply. GetOperation maps direction and order type to an Op the same way order creation does.
 */
using Obberio.Domain.Commands;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.RequestAndResponse;
using Obberio.Execution.MT4.Services;
using TradingAPI.MT4Server;

namespace Obberio.Execution.MT4.Commands
{
    internal class EditOrderInstructionCommand : IEditOrderCommand
    {
        private readonly QuoteConnectionManager quoteConnectionManager;

        public EditOrderInstructionCommand(QuoteConnectionManager quoteConnectionManager)
        {
            this.quoteConnectionManager = quoteConnectionManager;
        }

        /// <summary>
        /// Task.Run unwraps the task that PlaceUpdatedOrder returns. An exception it throws, such
        /// as a non-numeric OrderId or an unknown operation, faults that task and is caught here as
        /// a RejectionReason.
        /// </summary>
        public async Task<OrderEditedInstruction> Execute(EditOrderRequest editRequest)
        {
            try
            {
                return await Task
                    .Run(() => PlaceUpdatedOrder(editRequest))
                    .ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                return new OrderEditedInstruction()
                {
                    RejectionReason = ex.Message
                };
            }
        }

        public Task<OrderEditedInstruction> PlaceUpdatedOrder(EditOrderRequest editRequest)
        {
            var mtClient = quoteConnectionManager.GetClient();
            var mtOrderClient = new OrderClient(mtClient);

            // The quantity is sent in lots, as order creation sends it and the booked order below reports it.
            var order = mtOrderClient.OrderModify(Convert.ToInt32(editRequest.OrderId), editRequest.MarketId, GetOperation(editRequest), Convert.ToDouble(editRequest.Quantity),
                        Convert.ToDouble(editRequest.OrderPrice), Convert.ToDouble(editRequest.StopPrice ?? 0), Convert.ToDouble(editRequest.LimitPrice ?? 0));

            // Only the level is read back from the server's open price. The Id, quantity, stop and
            // limit are echoed from the request, and the timestamp is the local UTC time of the
            // edit.
            return Task.FromResult(new OrderEditedInstruction()
            {
                Order = new BookedOrder()
                {
                    Id = editRequest.OrderId,
                    BookedOrderType = BookedOrderType.WorkingOrder,
                    Level = Convert.ToDecimal(order.OpenPrice),
                    Quantity = editRequest.Quantity,
                    Direction = editRequest.TradeDirection,
                    Timestamp = DateTime.UtcNow,
                    StopPrice = editRequest.StopPrice,
                    MarketId = editRequest.MarketId,
                    LimitPrice = editRequest.LimitPrice
                }
            });
        }

        private Op GetOperation(EditOrderRequest editRequest)
        {
            // For example, Buy with a type named Limit gives "BuyLimit"; a string with no matching
            // Op name throws and ends in a rejection.
            var operation = $"{editRequest.TradeDirection}{editRequest.OrderType ?? 0}";

            if (!Enum.TryParse<Op>(operation, out Op ret))
                throw new Exception("Invalid operation string " + operation);

            return ret;
        }
    }
}
