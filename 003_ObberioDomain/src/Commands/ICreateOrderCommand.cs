/*
 * Contract for creating an order: Execute takes a CreateOrderRequest and yields an
 * OrderCreatedInstruction asynchronously.
 */
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.RequestAndResponse;

namespace Obberio.Domain.Commands
{
    public interface ICreateOrderCommand : IInstructionCommand<OrderCreatedInstruction, CreateOrderRequest>
    {
        Task<OrderCreatedInstruction> Execute(CreateOrderRequest request);
    }
}
