/*
 * Declares an async command that takes the text of an invite.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core.Commands
{
    public interface IInviteCommand
    {
        Task Execute(string inviteText);
    }
}
