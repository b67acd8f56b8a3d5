// Stand-in for Xamarin.Essentials' Launcher and Browser on Android: the URI goes to the system in an
// ACTION_VIEW intent (the stand-in device's browser, dialer or mail app shows it as a system screen). A
// string that is no absolute URI fails with UriFormatException, as the package documents.
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;

namespace Xamarin.Essentials
{
    public static class Launcher
    {
        public static Task OpenAsync(string uri)
        {
            Application.Context.StartActivity(ViewIntent(new Uri(uri)));
            return Task.CompletedTask;
        }

        public static Task<bool> TryOpenAsync(string uri) => TryOpenAsync(new Uri(uri));

        /// <summary>Opens the URI when an app on the device takes it; false when none does.</summary>
        public static Task<bool> TryOpenAsync(Uri uri)
        {
            var intent = ViewIntent(uri);
            if (Application.Context.PackageManager.QueryIntentActivities(intent, global::Android.Content.PM.PackageInfoFlags.MatchDefaultOnly).Count == 0)
                return Task.FromResult(false);
            Application.Context.StartActivity(intent);
            return Task.FromResult(true);
        }

        internal static Intent ViewIntent(Uri uri) =>
            new Intent(Intent.ActionView, global::Android.Net.Uri.Parse(uri.AbsoluteUri)).AddFlags(ActivityFlags.NewTask);
    }

    public static class Browser
    {
        public static Task OpenAsync(string uri) => OpenAsync(new Uri(uri));

        public static Task OpenAsync(Uri uri)
        {
            Application.Context.StartActivity(Launcher.ViewIntent(uri));
            return Task.CompletedTask;
        }
    }
}
