/*
 * Contract for opening a trade: Execute takes an OpenTradeRequest and yields a
 * TradeOpenedInstruction asynchronously.
 */
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.RequestAndResponse;

namespace Obberio.Domain.Commands
{
    public interface IOpenTradeCommand : IInstructionCommand<TradeOpenedInstruction, OpenTradeRequest>
    {
        Task<TradeOpenedInstruction> Execute(OpenTradeRequest request);
    }
}
