/*
 * Closes all or part of an open trade on the MT4 server and reports the close price, profit and
 * ticket. Execute wraps the work in an already-completed task and converts exceptions into a
 * rejection reason. After a successful close, the symbol's price subscription is dropped unless
 * another opened order on that symbol still needs it. A failure to unsubscribe is swallowed and
 * never fails the close.
 */
using Obberio.Domain.Commands;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.Domain.RequestAndResponse;
using Obberio.Execution.MT4.Services;
using TradingAPI.MT4Server;
using TradeClosedInstruction = Obberio.Domain.DomainEntities.TradeClosedInstruction;
using TradeDirection = Obberio.Domain.Enums.EnuTradeDirection;

namespace Obberio.Execution.MT4.Commands;

internal class CloseTradeInstructionCommand : ICloseTradeCommand
{
    private readonly QuoteConnectionManager quoteConnectionManager;

    public CloseTradeInstructionCommand(QuoteConnectionManager quoteConnectionManager) =>
        this.quoteConnectionManager = quoteConnectionManager;

    public Task<TradeClosedInstruction> Execute(CloseTradeRequest closeRequest)
    {
        try
        {
            return Task.FromResult(PlaceClosingTrade(closeRequest));
        }
        catch (Exception ex)
        {
            return Task.FromResult(new TradeClosedInstruction { RejectionReason = ex.Message });
        }
    }

    private TradeClosedInstruction PlaceClosingTrade(CloseTradeRequest closeRequest)
    {
        var orderClient = new OrderClient(quoteConnectionManager.GetClient());
        // TradeId must parse as an int, and ClosingQuantity is sent as double lots. A Sell trade
        // closes at the request's SellPrice and anything else at BuyPrice. The final argument 10
        // is passed unchanged to OrderClose.
        var order = orderClient.OrderClose(closeRequest.MarketId,
            Convert.ToInt32(closeRequest.TradeId), Convert.ToDouble(closeRequest.ClosingQuantity),
            closeRequest.TradeDirection == TradeDirection.Sell
                ? Convert.ToDouble(closeRequest.SellPrice)
                : Convert.ToDouble(closeRequest.BuyPrice), 10);

        UnsubscribeFromSymbol(order.Symbol);

        return new TradeClosedInstruction
        {
            Trade = new ClosedTrade
            {
                TradeId = closeRequest.TradeId, ClosePrice = Convert.ToDecimal(order.ClosePrice),
                ProfitOrLoss = Convert.ToDecimal(order.Profit), Reference = order.Ticket.ToString(),
                Timestamp = order.CloseTime
            }
        };
    }

    private void UnsubscribeFromSymbol(string symbol)
    {
        try
        {
            var quoteClient = quoteConnectionManager.GetClient();
            // If any remaining opened order is on the same symbol, the subscription is still
            // needed, so the method returns early.
            if (quoteClient.GetOpenedOrders().Select(x => x.Symbol).Distinct().Any(x => x == symbol))
            {
                return;
            }

            quoteClient.Unsubscribe(symbol);
        }
        catch (Exception)
        {
            /* We're happy to fail to unsub in error. At worst we'll get extra price notifications. */
        }
    }
}
