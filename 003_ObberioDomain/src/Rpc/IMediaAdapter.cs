/*
 * Uploads and downloads media bytes by id; thumbnail requests also pass a maxDimension.
 */
using System.Threading.Tasks;

namespace Obberio.Domain.Rpc
{
    public interface IMediaAdapter
    {
        Task PostAsync(string id, byte[] data);
        Task<byte[]> GetAsync(string id);
        Task<byte[]> GetThumbnailAsync(string id, int maxDimension);
    }
}
