/*
 * Contract for cancelling an order: Execute takes a CancelOrderRequest and yields an
 * OrderCancelledInstruction asynchronously.
 */
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.RequestAndResponse;

namespace Obberio.Domain.Commands
{
    public interface ICancelOrderCommand : IInstructionCommand<OrderCancelledInstruction, CancelOrderRequest>
    {
        Task<OrderCancelledInstruction> Execute(CancelOrderRequest request);
    }
}
