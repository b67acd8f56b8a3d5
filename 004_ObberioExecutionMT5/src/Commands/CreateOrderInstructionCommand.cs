/*
 * Places an MT5 pending order. Execute runs PlaceStandaloneOrder off the calling thread; it builds
 * the server's order type from direction and order type, sends the order and maps the returned
 * ticket into a booked order. Any exception on the way, from the client or from an order type that
 * cannot be parsed, becomes the rejection reason.
 */
using Obberio.Domain.Commands;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.RequestAndResponse;
using Obberio.Execution.MT5.Services;
using OrderType = mtapi.mt5.OrderType;

namespace Obberio.Execution.MT5.Commands
{
    /// <summary>
    /// Places a pending order on the MT5 server and reports any failure as a rejection reason.
    /// </summary>
    internal class CreateOrderInstructionCommand : ICreateOrderCommand
    {
        private readonly ApiConnectionManager apiConnectionManager;

        public CreateOrderInstructionCommand(ApiConnectionManager apiConnectionManager)
        {
            this.apiConnectionManager = apiConnectionManager;
        }

        public async Task<OrderCreatedInstruction> Execute(CreateOrderRequest createRequest)
        {
            try
            {
                return await Task.Run(() => PlaceStandaloneOrder(createRequest)).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                return new OrderCreatedInstruction { RejectionReason = ex.Message };
            }
        }

        private OrderCreatedInstruction PlaceStandaloneOrder(CreateOrderRequest orderRequest)
        {
            var client = apiConnectionManager.GetClient();
            // A null stop or limit is sent as 0.
            var order = client.OrderSend(orderRequest.MarketId, Convert.ToDouble(orderRequest.Quantity), Convert.ToDouble(orderRequest.OrderPrice),
                GetOrderType(orderRequest), Convert.ToDouble(orderRequest.StopPrice ?? 0), Convert.ToDouble(orderRequest.LimitPrice ?? 0));

            // Id and lots come from the server's reply, so the booked quantity is what the server
            // took. Market, name, currency and direction echo the request.
            return new OrderCreatedInstruction
            {
                TradingAccountId = client.User.ToString(),
                Order = new BookedOrder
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

        /// <summary>
        /// A null order type falls back to its enum's default member before the two names are
        /// joined.
        /// </summary>
        private static OrderType GetOrderType(CreateOrderRequest createRequest)
        {
            // Direction and order type join into one name, e.g. Buy and Limit give "BuyLimit".
            var orderTypeString = $"{createRequest.TradeDirection}{createRequest.OrderType.GetValueOrDefault()}";
            // TryParse matches member names. A pair that names no OrderType member takes the throw
            // below, and its message reaches the caller as the rejection reason.
            if (!Enum.TryParse<OrderType>(orderTypeString, out var orderType))
            {
                throw new Exception("Invalid operation string " + orderTypeString);
            }

            return orderType;
        }
    }
}
