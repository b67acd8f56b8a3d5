/*
 * Uploads new picture bytes as the picture of the given group.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Commands;

public interface ISetGroupPhotoCommand
{
    Task Execute(string groupId, byte[] photo);
}
