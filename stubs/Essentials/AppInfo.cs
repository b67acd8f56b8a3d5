// Stand-in for Xamarin.Essentials' AppInfo on Android: the app's name, version and build as the package
// manager records them from the app's AndroidManifest.xml (label, versionName, versionCode).
using System.Globalization;
using Android.App;

namespace Xamarin.Essentials
{
    public static class AppInfo
    {
        public static string Name => Package.ApplicationInfo.LoadLabel(Application.Context.PackageManager);

        public static string VersionString => Package.VersionName;

        public static string BuildString => Package.LongVersionCode.ToString(CultureInfo.InvariantCulture);

        static global::Android.Content.PM.PackageInfo Package =>
            Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0);
    }

    /// <summary>The app's theme (AppConfig's settings have a property of this type).</summary>
    public enum AppTheme
    {
        Unspecified = 0,
        Light = 1,
        Dark = 2,
    }
}
