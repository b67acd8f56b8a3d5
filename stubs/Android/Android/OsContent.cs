// Stand-in for Android.OS, Android.Content (+ .PM, .Res), Android.Net, Android.Util and the framework's
// Android.Manifest / Android.Resource constants: plain objects holding what the code puts in them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using AndroidStandIn;

namespace Android
{
    /// <summary>
    /// Plain objects for Android framework constants, intents, bundles, URIs, packages and resource
    /// ids, which keep what callers put in them and pass lookups to AndroidDevice.
    /// </summary>
    public static class Manifest
    {
        public static class Permission
        {
            public const string ReadContacts = "android.permission.READ_CONTACTS";
        }
    }

    /// <summary>Framework resource ids (android.R).</summary>
    public sealed class Resource
    {
        public sealed class Color
        {
            public const int Transparent = 17170445;
        }

        public sealed class String
        {
            public const int Cancel = 17039360;
            public const int Ok = 17039370;
        }
    }
}

namespace Android.OS
{
    public interface IBinder : IJavaObject { }

    internal sealed class Binder : Java.Lang.Object, IBinder { }

    public enum BuildVersionCodes
    {
        Lollipop = 21,
        O = 26,
        Tiramisu = 33,
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// The API level is fixed at 33 in this stub, whereas Android reports the running
            /// device's level.
            /// </summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
        }
    }

    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, string> values = new Dictionary<string, string>();
        public void PutString(string key, string value) => values[key] = value;
        public string GetString(string key) => values.TryGetValue(key, out var value) ? value : null;
        public ICollection<string> KeySet() => values.Keys;
    }
}

namespace Android.Net
{
    public sealed class Uri : Java.Lang.Object
    {
        readonly string value;
        Uri(string value) { this.value = value; }

        public static Uri Parse(string uriString) => new Uri(uriString);

        public string LastPathSegment => value.TrimEnd('/').Split('/').Last();

        public override string ToString() => value;
        public override bool Equals(object obj) => obj is Uri other && other.value == value;
        public override int GetHashCode() => value.GetHashCode();
    }
}

namespace Android.Util
{
    public interface IAttributeSet : IJavaObject { }

    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2,
    }
}

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";
        public const string NotificationService = "notification";

        public Context() { }
        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual Context ApplicationContext => Android.App.Application.Context;
        public virtual Resources Resources => Resources.System;
        public virtual AssetManager Assets => AssetManager.Instance;
        public virtual PackageManager PackageManager => PackageManager.Instance;
        public virtual string PackageName => AndroidDevice.PackageName;

        public virtual Java.Lang.Object GetSystemService(string name) => AndroidDevice.GetSystemService(name);

        public virtual void StartActivity(Intent intent) => AndroidDevice.StartActivity(intent, null, -1);

        public void StartActivity(Type type) => StartActivity(new Intent(this, type));
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper() { }
        protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Flags]
    public enum ActivityFlags
    {
        ClearTop = 0x04000000,
        NewTask = 0x10000000,
        SingleTop = 0x20000000,
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionPick = "android.intent.action.PICK";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";
        public const string ExtraStream = "android.intent.extra.STREAM";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        readonly Dictionary<string, string> extras = new Dictionary<string, string>();

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) : this(action) { Data = uri; }
        /// <summary>
        /// The context is ignored and the component is kept as a Type, whereas Android builds a
        /// ComponentName from the context's package.
        /// </summary>
        public Intent(Context packageContext, Type type) { Component = type; }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; set; }
        public Type Component { get; set; }
        public ActivityFlags Flags { get; set; }
        public IReadOnlyDictionary<string, string> Extras => extras;

        /// <summary>The intent a chooser lets the user send on (EXTRA_INTENT).</summary>
        internal Intent Target { get; private set; }

        /// <summary>
        /// The target is kept in Target rather than as an EXTRA_INTENT extra, so neither
        /// GetStringExtra nor Extras shows it.
        /// </summary>
        public static Intent CreateChooser(Intent target, string title) =>
            new Intent(ActionChooser) { Target = target }.PutExtra(ExtraTitle, title);

        public string GetStringExtra(string name) => extras.TryGetValue(name, out var value) ? value : null;

        public Intent PutExtra(string name, string value)
        {
            extras[name] = value;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent SetDataAndType(Android.Net.Uri data, string type)
        {
            Data = data;
            Type = type;
            return this;
        }
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        protected BroadcastReceiver() { }
        protected BroadcastReceiver(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract void OnReceive(Context context, Intent intent);
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }
}

namespace Android.Content.PM
{
    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
        SingleTask = 2,
        SingleInstance = 3,
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Portrait = 1,
    }

    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenLayout = 0x100,
        UiMode = 0x200,
        ScreenSize = 0x400,
        SmallestScreenSize = 0x800,
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }

    [Flags]
    public enum PackageInfoFlags
    {
        MatchDefaultOnly = 0x10000,
    }

    public class ResolveInfo : Java.Lang.Object
    {
        public ResolveInfo(string name) { Name = name; }
        public string Name { get; }
    }

    /// <summary>Knows the app's own activities and the device's system screens that take an intent.</summary>
    public class PackageManager : Java.Lang.Object
    {
        internal static readonly PackageManager Instance = new PackageManager();

        /// <summary>
        /// The flags are ignored in this stub; the resolved names come from AndroidDevice.
        /// </summary>
        public IList<ResolveInfo> QueryIntentActivities(Android.Content.Intent intent, PackageInfoFlags flags) =>
            AndroidDevice.Resolve(intent).Select(name => new ResolveInfo(name)).ToList();

        /// <summary>The installed app's version and label, from its AndroidManifest.xml.</summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags) => AndroidDevice.InstalledPackage();
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; internal set; }
        public string VersionName { get; internal set; }
        public long LongVersionCode { get; internal set; }
        public ApplicationInfo ApplicationInfo { get; internal set; }
    }

    public class ApplicationInfo : Java.Lang.Object
    {
        internal string Label;

        public string LoadLabel(PackageManager pm) => Label;
    }
}

namespace Android.Content.Res
{
    public class AssetManager : Java.Lang.Object
    {
        internal static readonly AssetManager Instance = new AssetManager();
    }

    public class ColorStateList : Java.Lang.Object
    {
        public ColorStateList(int defaultColor) { DefaultColor = defaultColor; }
        public int DefaultColor { get; }
    }

    /// <summary>Resource ids come from the app's generated Resource class and from android.R.</summary>
    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources System = new Resources();

        /// <summary>Looks "package:type/name" (or name with defType/defPackage) up; 0 when there is none.</summary>
        public int GetIdentifier(string name, string defType, string defPackage)
        {
            var package = defPackage;
            var type = defType;
            var colon = name.IndexOf(':');
            if (colon >= 0)
            {
                package = name.Substring(0, colon);
                name = name.Substring(colon + 1);
            }
            var slash = name.IndexOf('/');
            if (slash >= 0)
            {
                type = name.Substring(0, slash);
                name = name.Substring(slash + 1);
            }
            // Any package other than "android" is looked up in the app's own resource class,
            // whereas Android looks in the named package.
            var table = package == "android" ? typeof(Android.Resource) : AndroidDevice.ResourceClass;
            return AndroidDevice.LookupResource(table, type, name);
        }
    }
}
