/*
 * Declares an async command that stores a photo, given as raw bytes, for a group.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core.Commands
{
    public interface ISetGroupPhotoCommand
    {
        Task Execute(string groupId, byte[] photo);
    }
}
