/*
 * Declares async upload, full download and width-bounded thumbnail download of media bytes by id.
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
