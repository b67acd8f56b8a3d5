// Stand-in for Akavache (not served): objects in the blob cache, as JSON through the
// JsonSerializerSettings registered in Splat.
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Splat;

namespace Akavache
{
    public static class JsonSerializationMixin
    {
        public static IObservable<Unit> InsertObject<T>(this IBlobCache blobCache, string key, T value, DateTimeOffset? absoluteExpiration = null)
        {
            var json = JsonConvert.SerializeObject(value, typeof(T), Settings());
            return blobCache.Insert(key, Encoding.UTF8.GetBytes(json), absoluteExpiration);
        }

        /// <summary>
        /// Fails with KeyNotFoundException when the key is missing or expired.
        /// </summary>
        public static IObservable<T> GetObject<T>(this IBlobCache blobCache, string key)
        {
            return blobCache.Get(key).Select(data => JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(data), Settings()));
        }

        /// <summary>
        /// The cached object while its entry lives; otherwise the fetched one, which is stored.
        /// </summary>
        public static IObservable<T> GetOrFetchObject<T>(this IBlobCache blobCache, string key, Func<Task<T>> fetchFunc, DateTimeOffset? absoluteExpiration = null)
        {
            return blobCache.GetObject<T>(key).Catch<T, Exception>(_ =>
                Observable.FromAsync(fetchFunc).SelectMany(value => blobCache.InsertObject(key, value, absoluteExpiration).Select(__ => value)));
        }

        /// <summary>
        /// Gives the cached object first (if any, and if cacheValidationPredicate accepts it), then
        /// the fetched one, which replaces it in the cache. With a cached entry, fetchPredicate
        /// decides from its creation time whether to fetch at all. A failed fetch is passed on,
        /// after dropping the entry when shouldInvalidateOnError is set.
        /// </summary>
        public static IObservable<T> GetAndFetchLatest<T>(this IBlobCache blobCache, string key, Func<Task<T>> fetchFunc,
            Func<DateTimeOffset, bool> fetchPredicate = null, DateTimeOffset? absoluteExpiration = null,
            bool shouldInvalidateOnError = false, Func<T, bool> cacheValidationPredicate = null)
        {
            return blobCache.GetAndFetchLatest(key, () => Observable.FromAsync(fetchFunc), fetchPredicate, absoluteExpiration,
                shouldInvalidateOnError, cacheValidationPredicate);
        }

        public static IObservable<T> GetAndFetchLatest<T>(this IBlobCache blobCache, string key, Func<IObservable<T>> fetchFunc,
            Func<DateTimeOffset, bool> fetchPredicate = null, DateTimeOffset? absoluteExpiration = null,
            bool shouldInvalidateOnError = false, Func<T, bool> cacheValidationPredicate = null)
        {
            return blobCache.GetCreatedAt(key).SelectMany(createdAt =>
            {
                var cached = blobCache.GetObject<T>(key)
                    .Where(value => cacheValidationPredicate == null || cacheValidationPredicate(value))
                    .Catch<T, Exception>(_ => Observable.Empty<T>());

                if (createdAt.HasValue && fetchPredicate != null && !fetchPredicate(createdAt.Value))
                {
                    return cached;
                }

                var fetched = Observable.Defer(fetchFunc)
                    .SelectMany(value => blobCache.InsertObject(key, value, absoluteExpiration).Select(_ => value))
                    .Catch<T, Exception>(ex => shouldInvalidateOnError
                        ? blobCache.Invalidate(key).SelectMany(_ => Observable.Throw<T>(ex))
                        : Observable.Throw<T>(ex));

                return cached.Concat(fetched);
            });
        }

        private static JsonSerializerSettings Settings()
        {
            var registered = Locator.Current.GetService<JsonSerializerSettings>();
            var settings = registered == null ? new JsonSerializerSettings() : new JsonSerializerSettings
            {
                TypeNameHandling = registered.TypeNameHandling,
                DateTimeZoneHandling = registered.DateTimeZoneHandling,
                NullValueHandling = registered.NullValueHandling,
                ContractResolver = registered.ContractResolver,
                Converters = registered.Converters,
            };

            if (BlobCache.ForcedDateTimeKind.HasValue)
            {
                settings.DateTimeZoneHandling = BlobCache.ForcedDateTimeKind.Value == DateTimeKind.Local
                    ? DateTimeZoneHandling.Local
                    : BlobCache.ForcedDateTimeKind.Value == DateTimeKind.Utc ? DateTimeZoneHandling.Utc : DateTimeZoneHandling.Unspecified;
            }

            return settings;
        }
    }
}
