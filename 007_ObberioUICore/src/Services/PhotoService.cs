/*
 * Maps each group and media token to a file path under fileManager.BasePath and serves the file
 * from there, asking IMediaAdapter for the bytes only when the file is missing. Download is the
 * shared cache-or-fetch step for full media and thumbnails. Group photos go through DownloadPhoto
 * instead, which always fetches and overwrites, and they live at media/groups/{groupId}.jpg. A
 * null answer from the adapter gives a null path and leaves nothing on disk.
 */
using System.IO;
using System.Threading.Tasks;
using Obberio.Domain.Enums;
using Obberio.Domain.Rpc;
using Obberio.Repository.Wrappers;

namespace Obberio.UI.Core.Services
{
    /// <summary>
    /// Chat media kept in a cache folder per group (media/{groupId}/{token}[_thumb].{jpg|png}),
    /// fetched from the media store when missing.
    /// </summary>
    public class PhotoService : IPhotoService
    {
        /// <summary>
        /// This width limit is passed to the adapter for thumbnails; thumbnails have their own
        /// cache files, so changing the value does not refresh thumbnails already cached.
        /// </summary>
        private const int ThumbnailMaxWidth = 184;

        private readonly IFileManager fileManager;
        private readonly IMediaAdapter mediaAdapter;

        public PhotoService(IFileManager fileManager, IMediaAdapter mediaAdapter)
        {
            this.fileManager = fileManager;
            this.mediaAdapter = mediaAdapter;
        }

        public Task<string> DownloadMedia(string groupId, string mediaToken, EnuImageType mediaType) =>
            Download(GetCachedFileNameForMediaMessage(groupId, mediaToken, mediaType), () => mediaAdapter.GetAsync(mediaToken));

        public Task<string> DownloadMediaThumbnail(string groupId, string mediaToken, EnuImageType mediaType) =>
            Download(GetCachedFileNameForMediaMessageThumbnail(groupId, mediaToken, mediaType), () => mediaAdapter.GetThumbnailAsync(mediaToken, ThumbnailMaxWidth));

        /// <summary>
        /// For example, token abc in group g1 as Png gives media/g1/abc_thumb.png under BasePath,
        /// next to media/g1/abc.png for the full image.
        /// </summary>
        public string GetCachedFileNameForMediaMessageThumbnail(string groupId, string mediaToken, EnuImageType mediaType) =>
            FileName(groupId, mediaToken + "_thumb", mediaType);

        public string GetCachedFileNameForMediaMessage(string groupId, string mediaToken, EnuImageType mediaType) =>
            FileName(groupId, mediaToken, mediaType);

        public void SaveChatMedia(string groupId, string mediaToken, EnuImageType imageType, byte[] media) =>
            fileManager.SaveBytes(GetCachedFileNameForMediaMessage(groupId, mediaToken, imageType), media);

        public Task UploadUserPhoto(string userId, byte[] photo) => mediaAdapter.PostAsync(userId, photo);

        public Task<string> DownloadGroupPhoto(string groupId) => DownloadPhoto(GroupPhotoFileName(groupId), groupId);

        public string GetCachedFileNameForGroupPhoto(string groupId) =>
            fileManager.Exists(GroupPhotoFileName(groupId)) ? GroupPhotoFileName(groupId) : null;

        public System.DateTime? GetGroupPhotoLastDownloaded(string groupId) =>
            fileManager.Exists(GroupPhotoFileName(groupId)) ? File.GetLastWriteTimeUtc(GroupPhotoFileName(groupId)) : (System.DateTime?)null;

        private string GroupPhotoFileName(string groupId) => Path.Combine(fileManager.BasePath, "media", "groups", groupId + ".jpg");

        private async Task<string> DownloadPhoto(string fileName, string id)
        {
            var bytes = await mediaAdapter.GetAsync(id).ConfigureAwait(false);
            if (bytes == null)
            {
                return null;
            }

            fileManager.SaveBytes(fileName, bytes);
            return fileName;
        }

        private async Task<string> Download(string fileName, System.Func<Task<byte[]>> get)
        {
            // An existing file is returned as it is, with no check of its content or age.
            if (!fileManager.Exists(fileName))
            {
                var bytes = await get().ConfigureAwait(false);
                if (bytes == null)
                {
                    return null;
                }

                fileManager.SaveBytes(fileName, bytes);
            }

            return fileName;
        }

        private string FileName(string groupId, string name, EnuImageType type) =>
            Path.Combine(fileManager.BasePath, "media", groupId, name + (type == EnuImageType.Png ? ".png" : ".jpg"));
    }
}
