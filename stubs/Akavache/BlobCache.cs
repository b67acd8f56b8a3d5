// Stand-in for the Akavache blob cache (not available here): entries kept in memory per key,
// with the members the execution parts call.
using System;
using System.Collections.Concurrent;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace Akavache
{
    public interface IBlobCache
    {
        bool TryGet(string key, out object value);

        void Insert(string key, object value);
    }

    public class InMemoryBlobCache : IBlobCache
    {
        private readonly ConcurrentDictionary<string, object> entries = new ConcurrentDictionary<string, object>();

        public bool TryGet(string key, out object value) => entries.TryGetValue(key, out value);

        public void Insert(string key, object value) => entries[key] = value;
    }

    public static class BlobCache
    {
        public static IBlobCache Secure { get; set; } = new InMemoryBlobCache();
    }

    public static class BlobCacheExtensions
    {
        /// <summary>
        /// Emits the cached value for the key, if any, then the fetched one, which replaces it.
        /// </summary>
        public static IObservable<T> GetAndFetchLatest<T>(this IBlobCache cache, string key, Func<IObservable<T>> fetchFunc)
        {
            var cached = Observable.Defer(() => cache.TryGet(key, out var value) && value is T item
                ? Observable.Return(item)
                : Observable.Empty<T>());
            var fetched = Observable.Defer(fetchFunc).Do(item => cache.Insert(key, item));
            return cached.Concat(fetched);
        }

        public static IObservable<T> GetAndFetchLatest<T>(this IBlobCache cache, string key, Func<Task<T>> fetchFunc) =>
            cache.GetAndFetchLatest(key, () => Observable.FromAsync(fetchFunc));
    }
}
