/*
 * Declares an async like command, where isOrder tells whether the id names an order or a trade.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core.Commands
{
    public interface ILikeCommand
    {
        Task Execute(string tradeId, bool isOrder, string executionProvider);
    }
}
