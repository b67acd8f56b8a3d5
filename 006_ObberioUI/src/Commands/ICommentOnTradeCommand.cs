/*
 * Declares an asynchronous command that takes a trade id, an execution provider and the comment
 * text, all as strings.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Commands;

public interface ICommentOnTradeCommand
{
    Task Execute(string tradeId, string executionProvider, string commentText);
}
