/*
 * Contract for closing a trade: Execute takes a CloseTradeRequest and yields a
 * TradeClosedInstruction asynchronously.
 */
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.RequestAndResponse;

namespace Obberio.Domain.Commands
{
    public interface ICloseTradeCommand : IInstructionCommand<TradeClosedInstruction, CloseTradeRequest>
    {
        Task<TradeClosedInstruction> Execute(CloseTradeRequest request);
    }
}
