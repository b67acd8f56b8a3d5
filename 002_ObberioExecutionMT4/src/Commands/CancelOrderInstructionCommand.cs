/*
 * Cancels a pending order on the MT4 server. Execute runs the blocking cancellation on the thread
 * pool and turns any exception into a rejection carrying its message. The cancellation looks up
 * the opened order by its numeric ticket and deletes it using that order's own type, symbol, lots
 * and open price.
 */
using Obberio.Domain.Commands;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.RequestAndResponse;
using Obberio.Execution.MT4.Services;
using TradingAPI.MT4Server;

namespace Obberio.Execution.MT4.Commands;

internal class CancelOrderInstructionCommand : ICancelOrderCommand
{
    private readonly QuoteConnectionManager quoteConnectionManager;

    public CancelOrderInstructionCommand(QuoteConnectionManager quoteConnectionManager) =>
        this.quoteConnectionManager = quoteConnectionManager;

    public async Task<OrderCancelledInstruction> Execute(CancelOrderRequest cancelRequest)
    {
        try
        {
            return await Task.Run(() => CancelStandaloneOrder(cancelRequest))
                .ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            return new OrderCancelledInstruction { RejectionReason = ex.Message };
        }
    }

    private OrderCancelledInstruction CancelStandaloneOrder(CancelOrderRequest cancelRequest)
    {
        var qc = quoteConnectionManager.GetClient();
        var oc = new OrderClient(qc);
        // OrderId must parse as an int. A non-numeric id throws here and comes back from Execute
        // as the rejection reason.
        var order = qc.GetOpenedOrder(Convert.ToInt32(cancelRequest.OrderId));
        oc.OrderDelete(order.Ticket, order.Type, order.Symbol, order.Lots, order.OpenPrice);

        return new OrderCancelledInstruction
        {
            Order = new CancelledOrder
                { Id = cancelRequest.OrderId, Level = cancelRequest.EntryPrice }
        };
    }
}
