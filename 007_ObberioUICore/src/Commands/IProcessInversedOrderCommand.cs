/*
 * Declares an async command for an inversed order, given its id, its provider, an external id and
 * the source user id.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core.Commands
{
    public interface IProcessInversedOrderCommand
    {
        Task Execute(string inversedOrderId, string inversedExecutionProvider, string externalId, string sourceUserId);
    }
}
