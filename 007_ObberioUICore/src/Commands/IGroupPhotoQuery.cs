/*
 * Declares an async lookup that returns a group's photo as raw bytes, by group id.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core.Commands
{
    public interface IGroupPhotoQuery
    {
        Task<byte[]> Get(string groupId);
    }
}
