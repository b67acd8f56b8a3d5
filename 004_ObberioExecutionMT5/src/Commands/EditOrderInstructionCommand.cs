/*
 * Changes a pending MT5 order and echoes the requested values back as a booked order. Execute runs
 * the blocking modify on a worker thread and returns a RejectionReason instead of throwing.
 * PlaceUpdatedOrder sends the request through the shared client from ApiConnectionManager.
 * GetOrderType builds the MT5 order type from the request's direction and order type.
 */
using mtapi.mt5;
using Obberio.Domain.Commands;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.Domain.RequestAndResponse;
using OrderType = mtapi.mt5.OrderType;
using Obberio.Execution.MT5.Services;
using Unity;

namespace Obberio.Execution.MT5.Commands
{
    internal class EditOrderInstructionCommand : IEditOrderCommand
    {
        private readonly ApiConnectionManager apiConnectionManager;

        public EditOrderInstructionCommand(ApiConnectionManager apiConnectionManager)
        {
            this.apiConnectionManager = apiConnectionManager;
        }

        public async Task<OrderEditedInstruction> Execute(EditOrderRequest editRequest)
        {
            try
            {
                // Exceptions from the modify call or from GetOrderType are caught below and
                // returned as a RejectionReason.
                return await Task.Run(() => PlaceUpdatedOrder(editRequest)).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                return new OrderEditedInstruction { RejectionReason = ex.Message };
            }
        }

        private OrderEditedInstruction PlaceUpdatedOrder(EditOrderRequest editRequest)
        {
            var client = apiConnectionManager.GetClient();

            // A null StopPrice or LimitPrice is sent as 0.
            client.OrderModify(Convert.ToInt64(editRequest.OrderId), editRequest.MarketId, Convert.ToDouble(editRequest.Quantity),
                        Convert.ToDouble(editRequest.OrderPrice), GetOrderType(editRequest),
                        Convert.ToDouble(editRequest.StopPrice.GetValueOrDefault()),
                        Convert.ToDouble(editRequest.LimitPrice.GetValueOrDefault()));

            // Fields come from the request rather than from the server, so they show what was
            // asked for. The type is always Ladder and the timestamp is the local UTC time.
            var bookedOrder = new BookedOrder
            {
                Id = editRequest.OrderId,
                BookedOrderType = BookedOrderType.Ladder,
                Level = editRequest.OrderPrice,
                Quantity = editRequest.Quantity,
                Direction = editRequest.TradeDirection,
                Timestamp = DateTime.UtcNow,
                StopPrice = editRequest.StopPrice,
                MarketId = editRequest.MarketId,
                LimitPrice = editRequest.LimitPrice
            };

            var editedOrder = new OrderEditedInstruction
            {
                Order = bookedOrder
            };

            return editedOrder;
        }

        private OrderType GetOrderType(EditOrderRequest editRequest)
        {
            // The names are joined as text: if the direction is Buy and the order type's name is
            // Limit, the result is "BuyLimit". A null OrderType uses the name of that enum's zero
            // value.
            var orderTypeString = $"{editRequest.TradeDirection}{editRequest.OrderType.GetValueOrDefault()}";
            if (!Enum.TryParse<OrderType>(orderTypeString, out var orderType))
            {
                // A pair with no matching MT5 order type stops the modify before it is sent.
                throw new Exception("Invalid operation string " + orderTypeString);
            }

            return orderType;
        }
    }
}
