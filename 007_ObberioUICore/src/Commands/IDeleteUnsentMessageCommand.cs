/*
 * Declares an async command that removes one unsent message, identified by group id and message
 * id.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core.Commands
{
    public interface IDeleteUnsentMessageCommand
    {
        Task Execute(string groupId, string messageId);
    }
}
