/*
 * Caches chat media, media thumbnails and user photos as files through the file manager. Media
 * goes under CachePath/ChatMedia/<groupId>/ as <token>.<type> and thumbnails as
 * <token>_thumb.<type>, while user photos are saved under the bare name <userId>.png. Each
 * download method fetches bytes from the media adapter or an HTTP client, saves them and returns
 * the path. It returns null on empty data or any exception, which is only logged. The lookup
 * methods rebuild the same paths, so they must stay in step with the name generators. The
 * constructor creates the root folder before any save can happen.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Obberio.Domain.Enums;
using Obberio.Infrastructure.Logging;
using Obberio.Infrastructure.Services;
using Obberio.UI.Extensions;
using Obberio.UI.Storage;

namespace Obberio.UI.Services;

public class PhotoService : IPhotoService
{
    /// <summary>
    /// Maximum width requested from the media adapter for thumbnails.
    /// </summary>
    private const int MediaThumbnailMaxWidth = 200;

    private readonly IFileManager fileManager;
    private readonly IMediaAdapter mediaAdapter;
    private readonly ICopyTradeHttpClientFactory httpClientFactory;
    private readonly IDebugLogger debugLogger;
    /// <summary>
    /// Root of all chat media; each group has its own subfolder beneath it.
    /// </summary>
    private readonly string chatMediaRootPath;

    public PhotoService(
        IFileManager fileManager,
        IMediaAdapter mediaAdapter,
        ICopyTradeHttpClientFactory httpClientFactory,
        IDebugLogger debugLogger)
    {
        this.fileManager = fileManager;
        this.mediaAdapter = mediaAdapter;
        this.httpClientFactory = httpClientFactory;
        this.debugLogger = debugLogger;

        // default media path
        this.chatMediaRootPath = Path.Combine(fileManager.CachePath, "ChatMedia");
        fileManager.CreateFolderIfNotExists(this.chatMediaRootPath);
    }

    /// <summary>
    /// Drops every cached media file and thumbnail of the group at once by deleting its folder.
    /// </summary>
    public void DeleteCacheForGroup(string groupId)
    {
        var groupFolder = GetMediaGroupFolder(groupId);
        fileManager.DeleteFolder(groupFolder);
    }

    /// <summary>
    /// Always fetches and overwrites, with no cache check first, unlike the thumbnail download.
    /// </summary>
    public async Task<string> DownloadMedia(string groupId, string mediaToken, ImageType mediaType)
    {
        try
        {
            var data = await mediaAdapter.GetAsync(mediaToken).ConfigureAwait(false);
            if (data == null || data.Length == 0)
            {
                return null;
            }

            var fileName = GenerateFileNameForMedia(groupId, mediaToken, mediaType);
            fileManager.SaveBytes(fileName, data);
            return fileName;
        }
        catch (Exception e)
        {
            debugLogger.WriteLine($"Unable to download media - token: {mediaToken}, message: {e.Message}");
            return null;
        }
    }

    public async Task<string> DownloadMediaThumbnail(string groupId, string mediaToken, ImageType mediaType)
    {
        try
        {
            // A cached thumbnail is returned without a network call, and failing that, so is the
            // cached full media file, so the result may be the full image's path.
            var existingThumbnail = GetCachedFileNameForMediaMessageThumbnail(groupId, mediaToken, mediaType);
            if (!string.IsNullOrEmpty(existingThumbnail))
            {
                return existingThumbnail;
            }

            var data = await mediaAdapter
                .GetThumbnailAsync(mediaToken, MediaThumbnailMaxWidth)
                .ConfigureAwait(false);

            if (data == null || data.Length == 0)
            {
                return null;
            }

            var fileName = GenerateFileNameForMediaThumbnail(groupId, mediaToken, mediaType);
            fileManager.SaveBytes(fileName, data);
            return fileName;
        }
        catch (Exception e)
        {
            debugLogger.WriteLine($"Unable to download media thumbnail - token: {mediaToken}, message: {e.Message}");
            return null;
        }
    }

    /// <summary>
    /// Always requests, with the user id appended to a fixed URL; a non-success status, an empty
    /// body or an exception all give null.
    /// </summary>
    public async Task<string> DownloadUserPhoto(string userId)
    {
        try
        {
            var client = httpClientFactory.Create();
            const string url = "https://assets.example/profile-picture/thumbnail/";
            using var response = await client.GetAsync(url + userId);
            if (!response.IsSuccessStatusCode)
            {
                return null;
            }

            var data = await response.Content.ReadAsByteArrayAsync();
            if (data == null || data.Length == 0)
            {
                return null;
            }

            // The extension is always .png, whatever format the server returned.
            var fileName = GenerateFileNameForUserPhoto(userId);
            fileManager.SaveBytes(fileName, data);
            return fileName;
        }
        catch (Exception e)
        {
            debugLogger.WriteLine($"Unable to download user photo - userId: {userId}, message: {e.Message}");
            return null;
        }
    }

    /// <summary>
    /// Returns the path only if the file exists and is non-empty; an empty file found here is
    /// deleted by IsValidImageFile.
    /// </summary>
    public string GetCachedFileNameForMediaMessage(string groupId, string mediaToken, ImageType mediaType)
    {
        var fileName = GenerateFileNameForMedia(groupId, mediaToken, mediaType);
        if (!IsValidImageFile(fileName))
        {
            return null;
        }

        return fileName;
    }

    /// <summary>
    /// Same check as GetCachedFileNameForMediaMessage, then the bytes are loaded; both path builds
    /// use identical inputs, so they name the same file.
    /// </summary>
    public async Task<byte[]> GetCachedMediaMessage(string groupId, string mediaToken, ImageType mediaType)
    {
        var fileName = GenerateFileNameForMedia(groupId, mediaToken, mediaType);
        if (!IsValidImageFile(fileName))
        {
            return null;
        }

        var fileNameForMedia = GenerateFileNameForMedia(groupId, mediaToken, mediaType);
        var bytes = await fileManager.LoadBytesAsync(fileNameForMedia).ConfigureAwait(false);
        return bytes.ToArray();
    }

    /// <summary>
    /// Checks existence only, not emptiness, and prefers the thumbnail over the full media file.
    /// </summary>
    public string GetCachedFileNameForMediaMessageThumbnail(string groupId, string mediaToken, ImageType mediaType)
    {
        var fileThumbName = GenerateFileNameForMediaThumbnail(groupId, mediaToken, mediaType);
        if (fileManager.Exists(fileThumbName))
        {
            return fileThumbName;
        }

        var fileName = GenerateFileNameForMedia(groupId, mediaToken, mediaType);
        if (fileManager.Exists(fileName))
        {
            return fileName;
        }

        return null;
    }

    /// <summary>
    /// Writes to the same path the download and lookup methods use, so later cache lookups find it.
    /// </summary>
    public void SaveChatMedia(string groupId, string mediaToken, ImageType imageType, byte[] media)
    {
        var fileName = GenerateFileNameForMedia(groupId, mediaToken, imageType);
        fileManager.SaveBytes(fileName, media);
    }

    /// <summary>
    /// The enum member name is lowercased as the extension, e.g. a member Png with token abc in
    /// group g1 gives ChatMedia/g1/abc.png.
    /// </summary>
    private string GenerateFileNameForMedia(string groupId, string mediaToken, ImageType mediaType)
    {
        return Path.Combine(
            GetMediaGroupFolder(groupId),
            mediaToken + "." + mediaType.ToString().ToLowerInvariant());
    }

    /// <summary>
    /// Same folder, with _thumb before the extension, e.g. abc_thumb.png.
    /// </summary>
    private string GenerateFileNameForMediaThumbnail(string groupId, string mediaToken, ImageType mediaType)
    {
        return Path.Combine(
            GetMediaGroupFolder(groupId), $"{mediaToken}_thumb.{mediaType.ToString().ToLowerInvariant()}");
    }

    private static string GenerateFileNameForUserPhoto(string userId)
    {
        return $"{userId}.png";
    }

    private string GetMediaGroupFolder(string groupId)
    {
        return Path.Combine(chatMediaRootPath, groupId);
    }

    /// <summary>
    /// True only for an existing, non-empty file; a read error is logged and counts as invalid
    /// without deleting anything.
    /// </summary>
    private bool IsValidImageFile(string fullFileName)
    {
        if (!fileManager.Exists(fullFileName))
        {
            return false;
        }

        try
        {
            var image = fileManager.LoadBytes(fullFileName);
            if (image.IsEmpty)
            {
                // Removing the empty file means later Exists checks, such as the thumbnail lookup,
                // no longer return it.
                fileManager.Delete(fullFileName);
                return false;
            }
        }
        catch (Exception e)
        {
            e.Log();
            return false;
        }

        return true;
    }
}
