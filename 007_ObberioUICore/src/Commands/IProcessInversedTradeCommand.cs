/*
 * Declares an async command for an inversed trade, given its id, its provider, an external id and
 * the source user id.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core.Commands
{
    public interface IProcessInversedTradeCommand
    {
        Task Execute(string inverseTradeId, string inversedExecutionProvider, string externalId, string sourceUserId);
    }
}
