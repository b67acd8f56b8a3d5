// Stand-in for Akavache (not served): a blob cache kept in one JSON file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reactive;
using System.Reactive.Linq;
using Newtonsoft.Json;

namespace Akavache
{
    /// <summary>
    /// Keeps every entry in memory and writes the whole set to its file after each change. Expired
    /// entries read as missing and are dropped.
    /// </summary>
    public class FileBlobCache : ISecureBlobCache
    {
        private readonly string path;
        private readonly object gate = new object();
        private readonly Dictionary<string, Entry> entries;

        public FileBlobCache(string path)
        {
            this.path = path;
            entries = File.Exists(path)
                ? JsonConvert.DeserializeObject<Dictionary<string, Entry>>(File.ReadAllText(path)) ?? new Dictionary<string, Entry>()
                : new Dictionary<string, Entry>();
        }

        public IObservable<Unit> Insert(string key, byte[] data, DateTimeOffset? absoluteExpiration = null)
        {
            return Observable.Start(() =>
            {
                lock (gate)
                {
                    entries[key] = new Entry { Data = data, CreatedAt = DateTimeOffset.UtcNow, ExpiresAt = absoluteExpiration };
                    Save();
                }
            });
        }

        public IObservable<byte[]> Get(string key)
        {
            return Observable.Defer(() =>
            {
                var entry = Find(key);
                return entry == null
                    ? Observable.Throw<byte[]>(new KeyNotFoundException($"The given key '{key}' was not present in the cache."))
                    : Observable.Return(entry.Data);
            });
        }

        public IObservable<DateTimeOffset?> GetCreatedAt(string key)
        {
            return Observable.Defer(() => Observable.Return(Find(key)?.CreatedAt));
        }

        public IObservable<Unit> Invalidate(string key)
        {
            return Observable.Start(() =>
            {
                lock (gate)
                {
                    if (entries.Remove(key))
                    {
                        Save();
                    }
                }
            });
        }

        public IObservable<Unit> InvalidateAll()
        {
            return Observable.Start(() =>
            {
                lock (gate)
                {
                    entries.Clear();
                    Save();
                }
            });
        }

        /// <summary>
        /// Dispose does nothing in this stub, so the cache keeps working afterwards. Akavache's
        /// caches flush on dispose and then fail later calls with ObjectDisposedException.
        /// </summary>
        public void Dispose()
        {
        }

        private Entry Find(string key)
        {
            lock (gate)
            {
                if (!entries.TryGetValue(key, out var entry))
                {
                    return null;
                }

                if (entry.ExpiresAt.HasValue && entry.ExpiresAt.Value <= DateTimeOffset.UtcNow)
                {
                    entries.Remove(key);
                    Save();
                    return null;
                }

                return entry;
            }
        }

        private void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, JsonConvert.SerializeObject(entries));
        }

        private class Entry
        {
            public byte[] Data { get; set; }
            public DateTimeOffset CreatedAt { get; set; }
            public DateTimeOffset? ExpiresAt { get; set; }
        }
    }
}
