/*
 * Contract for editing a trade: Execute takes an EditTradeRequest and yields a
 * TradeEditedInstruction asynchronously.
 */
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.RequestAndResponse;

namespace Obberio.Domain.Commands
{
    public interface IEditTradeCommand : IInstructionCommand<TradeEditedInstruction, EditTradeRequest>
    {
        Task<TradeEditedInstruction> Execute(EditTradeRequest request);
    }
}
