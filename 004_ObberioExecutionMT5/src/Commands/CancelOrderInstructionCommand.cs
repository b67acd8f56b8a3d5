/*
 * Cancels an MT5 pending order on a thread-pool thread and turns the outcome into an instruction:
 * the cancelled order on success, a rejection reason on any exception.
 */
using Obberio.Domain.Commands;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.RequestAndResponse;
using Obberio.Execution.MT5.Services;

namespace Obberio.Execution.MT5.Commands;

/// <summary>
/// Deletes a pending order on the MT5 server; any failure comes back as the rejection reason.
/// </summary>
internal class CancelOrderInstructionCommand : ICancelOrderCommand
{
    private readonly ApiConnectionManager apiConnectionManager;

    public CancelOrderInstructionCommand(ApiConnectionManager apiConnectionManager) =>
        this.apiConnectionManager = apiConnectionManager;

    public async Task<OrderCancelledInstruction> Execute(CancelOrderRequest cancelRequest)
    {
        try
        {
            // A non-numeric order id makes Convert.ToInt64 throw, and that ends up as the
            // rejection reason below.
            await Task.Run(() => apiConnectionManager.GetClient().OrderCancel(Convert.ToInt64(cancelRequest.OrderId))).ConfigureAwait(false);
            // The cancelled order echoes the request's id and entry price; nothing is read back
            // from the server.
            return new OrderCancelledInstruction { Order = new CancelledOrder { Id = cancelRequest.OrderId, Level = cancelRequest.EntryPrice } };
        }
        catch (Exception ex)
        {
            return new OrderCancelledInstruction { RejectionReason = ex.Message };
        }
    }
}
