using System.Threading.Tasks;
using Obberio.Domain.Enums;

namespace Obberio.UI.Core.Services
{
    public interface IPhotoService
    {
        /// <summary>
        /// Full media and its thumbnail are separate downloads with separate cache names.
        /// </summary>
        Task<string> DownloadMedia(string groupId, string mediaToken, EnuImageType mediaType);

        Task<string> DownloadMediaThumbnail(string groupId, string mediaToken, EnuImageType mediaType);

        /// <summary>
        /// Builds cache file names only; performs no download.
        /// </summary>
        string GetCachedFileNameForMediaMessageThumbnail(string groupId, string mediaToken, EnuImageType mediaType);
        string GetCachedFileNameForMediaMessage(string groupId, string mediaToken, EnuImageType mediaType);

        /// <summary>
        /// Stores media bytes under the group and token.
        /// </summary>
        void SaveChatMedia(string groupId, string mediaToken, EnuImageType imageType, byte[] media);
        Task UploadUserPhoto(string userId, byte[] photo);

        /// <summary>
        /// A group's photo is the media stored under its id; each download fetches it again and
        /// replaces the cached file.
        /// </summary>
        Task<string> DownloadGroupPhoto(string groupId);

        /// <summary>
        /// Null when the group's photo was never downloaded.
        /// </summary>
        string GetCachedFileNameForGroupPhoto(string groupId);
        System.DateTime? GetGroupPhotoLastDownloaded(string groupId);
    }
}
