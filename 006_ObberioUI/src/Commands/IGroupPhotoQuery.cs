/*
 * Fetches a group's picture as a byte array by group id.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Commands;

public interface IGroupPhotoQuery
{
    Task<byte[]> Get(string groupId);
}
