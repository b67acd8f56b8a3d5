/*
 * Declares an async command that posts comment text against a trade id and execution provider.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core.Commands
{
    public interface ICommentOnTradeCommand
    {
        Task Execute(string tradeId, string executionProvider, string commentText);
    }
}
