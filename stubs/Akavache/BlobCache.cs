// Stand-in for Akavache (not served): the static entry points.
using System;
using System.IO;

namespace Akavache
{
    public static class BlobCache
    {
        private static string applicationName;
        private static ISecureBlobCache secure;

        /// <summary>
        /// Names the folder under the user's local application data that holds the cache files.
        /// Set by Registrations.Start.
        /// </summary>
        public static string ApplicationName
        {
            get => applicationName ?? throw new Exception("Make sure to set ApplicationName on startup");
            set => applicationName = value;
        }

        /// <summary>
        /// When set, DateTime values read back from the cache get this kind.
        /// </summary>
        public static DateTimeKind? ForcedDateTimeKind { get; set; }

        /// <summary>
        /// The cache for sensitive data, kept in secret.blob.
        /// </summary>
        public static ISecureBlobCache Secure
        {
            get => secure ??= new FileBlobCache(Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create),
                ApplicationName, "BlobCache", "secret.blob"));
            set => secure = value;
        }
    }

    public static class Registrations
    {
        public static void Start(string applicationName)
        {
            BlobCache.ApplicationName = applicationName;
        }
    }
}
