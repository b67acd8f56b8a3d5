// Stand-in for the iOS NSUserDefaults and Keychain behind MAUI's Preferences and SecureStorage: in-memory
// stores, installed by UIApplication.Main as MAUI's iOS build installs its own (MAUI's plain .NET build throws).
using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.Maui.Storage;

namespace Foundation
{
    public class NSUserDefaults : IPreferences
    {
        public static NSUserDefaults StandardUserDefaults { get; } = new NSUserDefaults();

        /// <summary>
        /// Values live only in this dictionary and are gone when the process ends, whereas iOS
        /// NSUserDefaults keeps them on the device.
        /// </summary>
        private readonly ConcurrentDictionary<string, object> values = new();

        private static string Key(string key, string sharedName) => (sharedName ?? string.Empty) + "/" + key;

        public bool ContainsKey(string key, string sharedName = null) => values.ContainsKey(Key(key, sharedName));
        public void Remove(string key, string sharedName = null) => values.TryRemove(Key(key, sharedName), out _);

        public void Clear(string sharedName = null)
        {
            foreach (var key in values.Keys)
                if (key.StartsWith((sharedName ?? string.Empty) + "/", StringComparison.Ordinal))
                    values.TryRemove(key, out _);
        }

        public void Set<T>(string key, T value, string sharedName = null)
        {
            if (value == null)
                Remove(key, sharedName);
            else
                values[Key(key, sharedName)] = value;
        }

        public T Get<T>(string key, T defaultValue, string sharedName = null)
            => values.TryGetValue(Key(key, sharedName), out var value) && value is T typed ? typed : defaultValue;

        /// <summary>Installs this store and a keychain as MAUI's Preferences.Default and SecureStorage.Default.</summary>
        public static void Install()
        {
            Install(typeof(Preferences), StandardUserDefaults);
            Install(typeof(SecureStorage), Keychain.Default);
        }

        private static void Install(Type type, object implementation)
            => type.GetMethod("SetDefault", BindingFlags.Static | BindingFlags.NonPublic)?.Invoke(null, new[] { implementation });
    }

    public class Keychain : ISecureStorage
    {
        public static Keychain Default { get; } = new Keychain();

        private readonly ConcurrentDictionary<string, string> values = new();

        public Task<string> GetAsync(string key) => Task.FromResult(values.TryGetValue(key, out var value) ? value : null);

        public Task SetAsync(string key, string value)
        {
            // A null key or value is stored without a check, whereas MAUI's SecureStorage.SetAsync
            // throws ArgumentNullException for either.
            values[key] = value;
            return Task.CompletedTask;
        }

        public bool Remove(string key) => values.TryRemove(key, out _);
        public void RemoveAll() => values.Clear();
    }
}
