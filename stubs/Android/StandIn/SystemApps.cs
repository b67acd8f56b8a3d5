// Stand-in for the Android system's own apps that take the app's implicit intents: the browser, dialer and
// mail app (ACTION_VIEW of an http(s), tel: or mailto: URI), the share sheet (ACTION_CHOOSER over
// ACTION_SEND) and the photo picker (ACTION_GET_CONTENT of image/*, listing the pictures on the device),
// shown as system screens; and the package manager's record of the installed app (its AndroidManifest.xml).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;

namespace AndroidStandIn
{
    public static partial class AndroidDevice
    {
        static readonly XNamespace ManifestNs = "http://schemas.android.com/apk/res/android";

        /// <summary>The installed app's AndroidManifest.xml.</summary>
        public static string ManifestFile { get; set; } = Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml");

        /// <summary>The device's pictures (shared storage's Pictures folder), which the photo picker lists.</summary>
        public static string PicturesDirectory => Path.Combine(DataDirectory, "Pictures");

        internal static PackageInfo InstalledPackage()
        {
            var manifest = XDocument.Load(ManifestFile).Root;
            var label = (string)manifest.Element("application")?.Attribute(ManifestNs + "label");
            if (label != null && label.StartsWith("@string/", StringComparison.Ordinal))
                label = GetString(LookupResource(ResourceClass, "string", label.Substring("@string/".Length)));
            return new PackageInfo
            {
                PackageName = (string)manifest.Attribute("package"),
                VersionName = (string)manifest.Attribute(ManifestNs + "versionName"),
                LongVersionCode = (long?)manifest.Attribute(ManifestNs + "versionCode") ?? 0,
                ApplicationInfo = new ApplicationInfo { Label = label },
            };
        }

        /// <summary>
        /// Each intent that is matched here maps to one fixed system app, and any other intent gets
        /// none; a real device's package manager resolves an intent against the intent filters of
        /// every installed app, so other apps could take it too.
        /// </summary>
        static IEnumerable<string> SystemApps(Intent intent)
        {
            var scheme = intent.Data?.ToString().Split(':')[0].ToLowerInvariant();
            if (intent.Action == Intent.ActionView && (scheme == "http" || scheme == "https"))
                return new[] { "com.android.chrome/.Browser" };
            if (intent.Action == Intent.ActionView && scheme == "tel")
                return new[] { "com.android.dialer/.Dialer" };
            if (intent.Action == Intent.ActionView && scheme == "mailto")
                return new[] { "com.android.email/.Compose" };
            if (intent.Action == Intent.ActionChooser)
                return new[] { "android/.Chooser" };
            if (intent.Action == Intent.ActionGetContent && intent.Type?.StartsWith("image/", StringComparison.Ordinal) == true)
                return new[] { "com.android.photopicker/.PhotoPicker" };
            return Enumerable.Empty<string>();
        }

        static SystemScreen SystemAppScreen(Intent intent, Activity caller, int requestCode)
        {
            switch (SystemApps(intent).First())
            {
                case "com.android.chrome/.Browser":
                    return new AppScreen("Browser: " + intent.Data, caller, requestCode);
                case "com.android.dialer/.Dialer":
                    return new AppScreen("Phone: " + intent.Data, caller, requestCode);
                case "com.android.email/.Compose":
                    return new AppScreen("Email: " + intent.Data, caller, requestCode);
                case "android/.Chooser":
                    var shared = intent.Target?.GetStringExtra(Intent.ExtraStream) ?? intent.Target?.GetStringExtra(Intent.ExtraText);
                    return new AppScreen($"Share {intent.GetStringExtra(Intent.ExtraTitle)}: {shared} ({intent.Target?.Type})", caller, requestCode);
                default:
                    return new PhotoPickerScreen(caller, requestCode);
            }
        }

        /// <summary>A system app showing what the intent handed it; Back returns to the app.</summary>
        sealed class AppScreen : SystemScreen
        {
            readonly Activity caller;
            readonly int requestCode;

            public AppScreen(string title, Activity caller, int requestCode)
            {
                Title = title;
                this.caller = caller;
                this.requestCode = requestCode;
            }

            public override string Title { get; }
            public override IReadOnlyList<string> Options => Array.Empty<string>();
            public override void Choose(string option) => throw new ArgumentException("No option " + option);
            public override void Cancel() => DeliverResult(caller, requestCode, Result.Canceled, null);
        }

        /// <summary>The photo picker: lists the pictures on the device and returns the chosen one's URI.</summary>
        sealed class PhotoPickerScreen : SystemScreen
        {
            readonly Activity caller;
            readonly int requestCode;

            public PhotoPickerScreen(Activity caller, int requestCode)
            {
                this.caller = caller;
                this.requestCode = requestCode;
            }

            public override string Title => "Choose a photo";

            public override IReadOnlyList<string> Options =>
                Directory.Exists(PicturesDirectory) ? Directory.GetFiles(PicturesDirectory).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToList() : new List<string>();

            public override void Choose(string option)
            {
                var name = Options.FirstOrDefault(o => string.Equals(o, option, StringComparison.OrdinalIgnoreCase))
                    ?? throw new ArgumentException("No picture named " + option);
                var file = Path.Combine(PicturesDirectory, name);
                // The picked photo comes back as a file URI to the picture's path, unlike Android,
                // where an ACTION_GET_CONTENT result is a content URI that the app reads through
                // the content resolver.
                DeliverResult(caller, requestCode, Result.Ok, new Intent { Data = Android.Net.Uri.Parse(new Uri(file).AbsoluteUri) });
            }

            public override void Cancel() => DeliverResult(caller, requestCode, Result.Canceled, null);
        }
    }
}
