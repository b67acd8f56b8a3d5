// A minimal headless Xamarin.Forms platform for the tests: no renderers, work runs inline.
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Obberio.UI.Core.Tests
{
    /// <summary>
    /// Implements just enough of Xamarin.Forms' platform services for pages, navigation and
    /// MessagingCenter to work with no device and no renderers.
    /// </summary>
    internal class HeadlessPlatform : IPlatformServices, ISystemResourcesProvider
    {
        /// <summary>
        /// Must run before any page is created. It also registers the same instance as the system
        /// resources provider that Forms looks up through DependencyService.
        /// </summary>
        public static void Install()
        {
            var platform = new HeadlessPlatform();
            Device.PlatformServices = platform;
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(platform);
        }

        /// <summary>
        /// Together with BeginInvokeOnMainThread below, this runs any work meant for the main
        /// thread at once on the caller's thread.
        /// </summary>
        public bool IsInvokeRequired => false;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action) => action();

        /// <summary>
        /// The ticker's timer never starts, so animations never advance.
        /// </summary>
        public Ticker CreateTicker() => new HeadlessTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        /// <summary>
        /// Produces an uppercase hexadecimal MD5 digest of the UTF-8 bytes; GetHash uses the same
        /// value.
        /// </summary>
        public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input)));

        /// <summary>
        /// Every named font size is 14, whatever the size or element type.
        /// </summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;

        public Color GetNamedColor(string name) => Color.Default;

        /// <summary>
        /// Any URI yields an empty stream, so image and resource loads succeed with no content.
        /// </summary>
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => Task.FromResult<Stream>(new MemoryStream());

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        public void OpenUriAction(Uri uri)
        {
        }

        /// <summary>
        /// The callback is never invoked, so code relying on Device.StartTimer never gets a tick.
        /// </summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
        }

        public void QuitApplication()
        {
        }

        /// <summary>
        /// Every view measures 100 by 20, whatever the constraints.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(100, 20));

        public IResourceDictionary GetSystemResources() => new ResourceDictionary();

        private class HeadlessTicker : Ticker
        {
            protected override void EnableTimer()
            {
            }

            protected override void DisableTimer()
            {
            }
        }
    }
}
