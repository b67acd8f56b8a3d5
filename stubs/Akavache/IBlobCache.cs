// Stand-in for Akavache (not served): the blob cache interfaces Obberio uses.
using System;
using System.Reactive;

namespace Akavache
{
    /// <summary>
    /// A key/value store of byte blobs, each with the time it was written and an optional expiry.
    /// </summary>
    public interface IBlobCache : IDisposable
    {
        IObservable<Unit> Insert(string key, byte[] data, DateTimeOffset? absoluteExpiration = null);

        /// <summary>
        /// Fails with KeyNotFoundException when the key is missing or expired.
        /// </summary>
        IObservable<byte[]> Get(string key);

        /// <summary>
        /// The time the entry was written, or null when there is none.
        /// </summary>
        IObservable<DateTimeOffset?> GetCreatedAt(string key);

        IObservable<Unit> Invalidate(string key);

        IObservable<Unit> InvalidateAll();
    }

    /// <summary>
    /// A blob cache that also stores objects (see JsonSerializationMixin).
    /// </summary>
    public interface IObjectBlobCache : IBlobCache
    {
    }

    /// <summary>
    /// A blob cache for sensitive data.
    /// </summary>
    public interface ISecureBlobCache : IObjectBlobCache
    {
    }
}
