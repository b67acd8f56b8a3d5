/*
 * Declares an async command for a copied order, given its id, its provider, an external id and the
 * source user id.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core.Commands
{
    public interface IProcessCopiedOrderCommand
    {
        Task Execute(string copiedOrderId, string copiedExecutionProvider, string externalId, string sourceUserId);
    }
}
