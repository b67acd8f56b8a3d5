/*
 * Declares an async command that posts comment text against an order id and execution provider.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core.Commands
{
    public interface ICommentOnOrderCommand
    {
        Task Execute(string orderId, string executionProvider, string commentText);
    }
}
