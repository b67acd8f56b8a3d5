/*
 * Declares an async command for a copied trade, given its id, its provider, an external id and the
 * source user id.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core.Commands
{
    public interface IProcessCopiedTradeCommand
    {
        Task Execute(string copiedTradeId, string copiedExecutionProvider, string externalId, string sourceUserId);
    }
}
