/*
 * Media contract in which every call is keyed by group id, media token and ImageType; downloading
 * and cached reads are asynchronous, while file-name lookups and saving are synchronous.
 */
using System.Threading.Tasks;
using Obberio.Domain.Enums;

namespace Obberio.UI.Services;

public interface IPhotoService
{
    Task<string> DownloadMedia(string groupId, string mediaToken, ImageType mediaType);
    Task<string> DownloadMediaThumbnail(string groupId, string mediaToken, ImageType mediaType);
    string GetCachedFileNameForMediaMessageThumbnail(string groupId, string mediaToken, ImageType mediaType);
    string GetCachedFileNameForMediaMessage(string groupId, string mediaToken, ImageType mediaType);
    /// <summary>
    /// Returns the raw bytes instead of a file name, unlike the two GetCachedFileName methods.
    /// </summary>
    Task<byte[]> GetCachedMediaMessage(string groupId, string mediaToken, ImageType mediaType);
    void SaveChatMedia(string groupId, string mediaToken, ImageType imageType, byte[] media);
}
