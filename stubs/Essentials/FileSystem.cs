// Stand-in for Xamarin.Essentials' FileSystem, FileBase and FileResult on Android: the app's cache folder
// is in its data folder on the device; a file is its full path and a content type from its extension.
using System.IO;
using System.Threading.Tasks;
using AndroidStandIn;

namespace Xamarin.Essentials
{
    public static class FileSystem
    {
        public static string CacheDirectory => Directory.CreateDirectory(Path.Combine(AndroidDevice.DataDirectory, "cache")).FullName;
    }

    public class FileBase
    {
        internal FileBase(string fullPath)
        {
            FullPath = fullPath;
        }

        public string FullPath { get; }

        public string ContentType => Path.GetExtension(FullPath).ToLowerInvariant() switch
        {
            ".png" => "image/png",
            ".jpg" or ".jpeg" => "image/jpeg",
            ".gif" => "image/gif",
            _ => "application/octet-stream",
        };

        public Task<Stream> OpenReadAsync() => Task.FromResult<Stream>(File.OpenRead(FullPath));
    }

    public class FileResult : FileBase
    {
        public FileResult(string fullPath) : base(fullPath) { }
    }
}
