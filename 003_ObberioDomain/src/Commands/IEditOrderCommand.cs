/*
 * Contract for editing an order: Execute takes an EditOrderRequest and yields an
 * OrderEditedInstruction asynchronously.
 */
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.RequestAndResponse;

namespace Obberio.Domain.Commands
{
    public interface IEditOrderCommand : IInstructionCommand<OrderEditedInstruction, EditOrderRequest>
    {
        Task<OrderEditedInstruction> Execute(EditOrderRequest request);
    }
}
