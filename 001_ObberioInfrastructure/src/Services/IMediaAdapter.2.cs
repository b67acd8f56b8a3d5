/*
 * Declares async upload and download of media bytes keyed by id, plus a size-bounded thumbnail
 * fetch.
 */
using System.Threading.Tasks;

namespace Obberio.Infrastructure.Services
{
    public interface IMediaAdapter
    {
        Task PostAsync(string id, byte[] data);
        Task<byte[]> GetAsync(string id);

        Task<byte[]> GetThumbnailAsync(string id, int maxDimension);
    }
}
