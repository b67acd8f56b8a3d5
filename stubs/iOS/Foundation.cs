// Stand-in for the iOS Foundation namespace: the members 006's iOS head calls, on plain .NET.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Foundation
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) => Name = name;
        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute(string selector) => Selector = selector;
        public string Selector { get; }
    }

    public class NSObject : IDisposable
    {
        /// <summary>
        /// Nothing is released here; the real NSObject lets go of its native object.
        /// </summary>
        public virtual void Dispose() { }
        public override string ToString() => Description;
        public virtual string Description => GetType().Name;
    }

    public class NSString : NSObject
    {
        private readonly string value;
        /// <summary>
        /// A null string becomes an empty one here, unlike Xamarin's NSString, which throws
        /// ArgumentNullException.
        /// </summary>
        public NSString(string value) => this.value = value ?? string.Empty;
        public override string Description => value;
        public static implicit operator string(NSString s) => s?.value;
        public static explicit operator NSString(string s) => s == null ? null : new NSString(s);
        public override bool Equals(object obj) => obj is NSString other && other.value == value;
        public override int GetHashCode() => value.GetHashCode();
    }

    public class NSNumber : NSObject
    {
        private readonly double value;
        public NSNumber(bool value) => this.value = value ? 1 : 0;
        public NSNumber(double value) => this.value = value;
        public bool BoolValue => value != 0;
        public override string Description => value.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public class NSData : NSObject
    {
        private readonly byte[] bytes;
        public NSData(byte[] bytes) => this.bytes = bytes ?? Array.Empty<byte>();
        public static NSData FromArray(byte[] bytes) => new NSData(bytes);
        public byte[] ToArray() => (byte[])bytes.Clone();
    }

    public class NSError : NSObject
    {
        public NSError(string description) => LocalizedDescription = description;
        public string LocalizedDescription { get; }
        public override string Description => LocalizedDescription;
    }

    public class NSUrl : NSObject
    {
        public NSUrl(string url) => AbsoluteString = url;
        public string AbsoluteString { get; }
        public override string Description => AbsoluteString;
    }

    public class NSUserActivity : NSObject
    {
        public NSUserActivity(string activityType) => ActivityType = activityType;
        public string ActivityType { get; }
        public NSUrl WebPageUrl { get; set; }
    }

    public class NSDictionary : NSObject
    {
        protected readonly Dictionary<NSObject, NSObject> items = new Dictionary<NSObject, NSObject>();

        public NSDictionary() { }

        public NSDictionary(IDictionary<string, NSObject> values)
        {
            foreach (var pair in values)
                items[new NSString(pair.Key)] = pair.Value;
        }

        public int Count => items.Count;
        public NSObject ObjectForKey(NSObject key) => key != null && items.TryGetValue(key, out var value) ? value : null;
        public bool TryGetValue(NSObject key, out NSObject value) => items.TryGetValue(key, out value);
        public NSObject this[NSObject key] { get => ObjectForKey(key); set => items[key] = value; }
    }

    public class NSMutableDictionary : NSDictionary
    {
        public void SetValueForKey(NSObject value, NSObject key) => items[key] = value;
    }

    public class NSDictionary<TKey, TValue> : NSDictionary where TKey : NSObject where TValue : NSObject
    {
        public static NSDictionary<TKey, TValue> FromObjectsAndKeys(TValue[] objects, TKey[] keys, nint count)
        {
            var dictionary = new NSDictionary<TKey, TValue>();
            for (int i = 0; i < (int)count; i++)
                dictionary.items[keys[i]] = objects[i];
            return dictionary;
        }

        public IEnumerable<TKey> Keys => items.Keys.Cast<TKey>();
    }

    /// <summary>The app bundle; InfoDictionary holds the string keys of the app's Info.plist, next to its assembly.</summary>
    public class NSBundle : NSObject
    {
        public static NSBundle MainBundle { get; } = new NSBundle();
        public NSDictionary InfoDictionary { get; } = ReadInfoPlist(System.IO.Path.Combine(AppContext.BaseDirectory, "Info.plist"));

        private static NSDictionary ReadInfoPlist(string path)
        {
            var dictionary = new NSMutableDictionary();
            if (!System.IO.File.Exists(path))
                return dictionary;
            using var reader = System.Xml.XmlReader.Create(path, new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Ignore });
            var entries = System.Xml.Linq.XDocument.Load(reader).Root?.Element("dict")?.Elements().ToList() ?? new();
            for (var i = 0; i + 1 < entries.Count; i += 2)
            {
                // Only key and string pairs are kept: values such as true, integer, array or dict
                // are skipped, while the real InfoDictionary holds every Info.plist value.
                if (entries[i].Name == "key" && entries[i + 1].Name == "string")
                    dictionary.SetValueForKey(new NSString(entries[i + 1].Value), new NSString(entries[i].Value));
            }
            return dictionary;
        }
    }
}
