// Stand-in for Xamarin.Forms.Platform.Android's start-up part: Forms.Init installs a headless
// Device.PlatformServices (main-thread dispatch, timers, hashes, named sizes, system resources) and
// registers the exported renderers, effects and dependencies; FormsAppCompatActivity.LoadApplication
// puts the application on AndroidStandIn.Display, which stands in for the screen.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using AndroidStandIn;
using AndroidX.AppCompat.App;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        public static Context Context { get; private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Init(Context activity, Bundle bundle) => Init(activity, bundle, Assembly.GetCallingAssembly());

        static void Init(Context activity, Bundle bundle, Assembly resourceAssembly)
        {
            Context = activity;
            if (IsInitialized)
                return;

            var designer = resourceAssembly.GetCustomAttribute<ResourceDesignerAttribute>();
            if (designer != null)
                AndroidDevice.ResourceClass = resourceAssembly.GetType(designer.FullName);

            Device.PlatformServices = new HeadlessPlatformServices();
            Device.Info = new HeadlessDeviceInfo();
            // Always Phone here, where Forms on Android picks Tablet when the screen's smallest
            // width is 600 dp or more.
            Device.SetIdiom(TargetIdiom.Phone);
            Device.SetFlags(new List<string>());
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute), typeof(ExportCellAttribute), typeof(ExportImageSourceHandlerAttribute), typeof(ExportFontAttribute) });
            Display.Init();
            IsInitialized = true;
        }

        sealed class SystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        sealed class HeadlessDeviceInfo : DeviceInfo
        {
            /// <summary>
            /// A fixed phone screen of 1080 by 2340 pixels at scale 3, which is 360 by 780 units.
            /// Forms on Android reads these sizes from the device's display metrics instead.
            /// </summary>
            public override Size PixelScreenSize => new Size(1080, 2340);
            public override Size ScaledScreenSize => new Size(360, 780);
            public override double ScalingFactor => 3;
        }

        /// <summary>Animation ticks at 60 Hz on the main thread.</summary>
        sealed class HeadlessTicker : Ticker
        {
            Timer timer;

            /// <summary>
            /// Ticks come from a 16 ms thread timer and run only as the MainThread queue is worked
            /// through, where Android drives Forms animations from its own frame timing.
            /// </summary>
            protected override void EnableTimer() =>
                timer = new Timer(_ => MainThread.Post(() => SendSignals()), null, 16, 16);

            protected override void DisableTimer()
            {
                timer?.Dispose();
                timer = null;
            }
        }

        sealed class HeadlessPlatformServices : IPlatformServices
        {
            static readonly HttpClient http = new HttpClient();

            public bool IsInvokeRequired => !MainThread.IsMainThread;

            public string RuntimePlatform => Device.Android;

            /// <summary>
            /// Always Light, where Forms on Android follows the device's night mode.
            /// </summary>
            public OSAppTheme RequestedTheme => OSAppTheme.Light;

            public void BeginInvokeOnMainThread(Action action) => MainThread.Post(action);

            public Ticker CreateTicker() => new HeadlessTicker();

            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

            public string GetHash(string input) => GetMD5Hash(input);

            public string GetMD5Hash(string input) =>
                string.Concat(MD5.HashData(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));

            /// <summary>Android's text sizes in sp.</summary>
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                switch (size)
                {
                    case NamedSize.Micro: return 10;
                    case NamedSize.Small: return 14;
                    case NamedSize.Medium: return 17;
                    case NamedSize.Large: return 22;
                    case NamedSize.Body: return 16;
                    case NamedSize.Caption: return 12;
                    case NamedSize.Header: return 96;
                    case NamedSize.Subtitle: return 16;
                    case NamedSize.Title: return 24;
                    default: return 14;
                }
            }

            /// <summary>
            /// Every name gives Color.Default here, where Forms on Android looks platform colour
            /// names up among Android's own colours.
            /// </summary>
            public Color GetNamedColor(string name) => Color.Default;

            public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
            {
                var response = await http.GetAsync(uri, cancellationToken);
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsStreamAsync();
            }

            public IIsolatedStorageFile GetUserStoreForApplication() =>
                new IsolatedStorageFile(Environment.GetFolderPath(Environment.SpecialFolder.Personal));

            /// <summary>
            /// Only writes a logcat line and opens nothing, where Forms on Android starts an
            /// ACTION_VIEW activity for the URI.
            /// </summary>
            public void OpenUriAction(Uri uri) => AndroidDevice.Log("ActivityManager: START act=android.intent.action.VIEW dat=" + uri);

            /// <summary>The callback runs on the main thread, again and again while it returns true.</summary>
            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Timer timer = null;
                timer = new Timer(_ => MainThread.Post(() =>
                {
                    if (!callback())
                        timer.Dispose();
                }), null, interval, interval);
            }

            public void QuitApplication() => AndroidDevice.TopActivity?.Finish();

            /// <summary>Text measures 0.6 of the font size per character and 1.2 per line; other views are empty.</summary>
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
            {
                // Text is measured as a single line, with no wrapping and with heightConstraint
                // ignored. A Label "Hello" at font size 14 asks for min(widthConstraint, 5 × 14 ×
                // 0.6 = 42) by 16.8, and Entry text always uses size 14. Forms on Android measures
                // the native control instead.
                var text = (view as Label)?.Text ?? (view as Button)?.Text ?? (view as Entry)?.Text ?? string.Empty;
                var fontSize = (view as Label)?.FontSize ?? (view as Button)?.FontSize ?? 14;
                var size = new Size(Math.Min(widthConstraint, text.Length * fontSize * 0.6), fontSize * 1.2);
                return new SizeRequest(size);
            }
        }

        sealed class IsolatedStorageFile : IIsolatedStorageFile
        {
            readonly string root;
            public IsolatedStorageFile(string root) { this.root = root; }

            string Full(string path) => Path.Combine(root, path);

            public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));
            public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));
            public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));
            public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));
            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => Task.FromResult<Stream>(File.Open(Full(path), mode, access));
            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(File.Open(Full(path), mode, access, share));
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : AppCompatActivity
    {
        public static int ToolbarResource { get; set; }
        public static int TabLayoutResource { get; set; }

        public FormsAppCompatActivity() { }
        protected FormsAppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        protected void LoadApplication(Application application)
        {
            Display.Load(application);
            application.SendStart();
        }

        /// <summary>Back goes to the Forms pages first; the activity closes only when no page takes it.</summary>
        public override void OnBackPressed()
        {
            if (!Display.SendBackButtonPressed())
                base.OnBackPressed();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            Display.Unload();
        }
    }
}

namespace AndroidStandIn
{
    using Xamarin.Forms;

    /// <summary>
    /// The screen: which page of the loaded application shows (top modal, else the main page down through
    /// navigation, tabbed and flyout pages), its Appearing/Disappearing as that changes, its layout on the screen
    /// with its layouts' renderers, and the alerts and action sheets pages open.
    /// </summary>
    public static class Display
    {
        static Page shownRoot;
        static Page shownPage;

        public static Application Application { get; private set; }

        /// <summary>An open alert (AlertArguments) or action sheet (ActionSheetArguments).</summary>
        public static object Popup => popups.Count > 0 ? popups[0] : null;

        static readonly List<object> popups = new List<object>();

        internal static void Init()
        {
            MessagingCenter.Subscribe<Page, AlertArguments>(typeof(Display), Page.AlertSignalName, (_, args) => Open(args));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(typeof(Display), Page.ActionSheetSignalName, (_, args) => Open(args));
        }

        static void Open(object popup)
        {
            // Alerts and action sheets wait here in the order they came, and only the first can be
            // answered, through Answer or Back, where Forms on Android shows each one as a native
            // dialog.
            popups.Add(popup);
            Refresh();
        }

        internal static void Load(Application application)
        {
            Application = application;
            // A new main page gets a platform of its own, as on Android: the modal pages over the old one go.
            application.PropertyChanged += (_, e) =>
            {
                var navigation = e.PropertyName == nameof(Application.MainPage) ? application.MainPage?.Navigation : null;
                while (navigation?.ModalStack.Count > 0)
                    navigation.PopModalAsync(false);
            };
            Refresh();
        }

        internal static void Unload()
        {
            if (shownRoot != null)
                ((IPageController)shownRoot).SendDisappearing();
            shownRoot = shownPage = null;
            Application = null;
        }

        public static Page RootPage
        {
            get
            {
                var modals = Application?.MainPage?.Navigation.ModalStack;
                return modals != null && modals.Count > 0 ? modals[modals.Count - 1] : Application?.MainPage;
            }
        }

        /// <summary>The page on screen: the root, then down through the containers' current pages.</summary>
        public static Page CurrentPage
        {
            get
            {
                var page = RootPage;
                while (true)
                {
                    switch (page)
                    {
                        case FlyoutPage flyout when flyout.Detail != null:
                            page = flyout.IsPresented ? flyout.Flyout : flyout.Detail;
                            continue;
                        case IPageContainer<Page> container when container.CurrentPage != null && container.CurrentPage != page:
                            page = container.CurrentPage;
                            continue;
                        default:
                            return page;
                    }
                }
            }
        }

        /// <summary>Sends Appearing to a page that came on screen and Disappearing to the one that left; lays it out.</summary>
        public static void Refresh()
        {
            var root = RootPage;
            var page = CurrentPage;
            // A page on screen has a platform, so its alerts and action sheets are shown at once.
            if (Application?.MainPage != null)
                Application.MainPage.IsPlatformEnabled = true;
            for (Element e = page; e is Page p && !p.IsPlatformEnabled; e = e.Parent)
                p.IsPlatformEnabled = true;
            if (root != shownRoot)
            {
                if (shownRoot != null)
                    ((IPageController)shownRoot).SendDisappearing();
                shownRoot = root;
                shownPage = page;
                if (root != null)
                    ((IPageController)root).SendAppearing();
            }
            if (page != shownPage)
            {
                if (shownPage != null)
                    ((IPageController)shownPage).SendDisappearing();
                shownPage = page;
                if (page != null)
                    ((IPageController)page).SendAppearing();
            }
            // As Android's platform: each element shown has a platform (Forms measures it) and the layouts their
            // renderers (the controls' native views are this text screen's own part); the pages fill the screen.
            if (page != null)
                CreateRenderers(page);
            root?.Layout(new Rectangle(Point.Zero, Device.Info.ScaledScreenSize));
        }

        static void CreateRenderers(Element element)
        {
            if (element is VisualElement visual)
                visual.IsPlatformEnabled = true;
            if (element is Layout layout && Platform.GetRenderer(layout) == null
                && Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(layout, Forms.Context) is IVisualElementRenderer renderer)
            {
                renderer.SetElement(layout);
                Platform.SetRenderer(layout, renderer);
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
                CreateRenderers(child);
        }

        /// <summary>Answers the open alert or action sheet with the button of that text; false when none matches.</summary>
        public static bool Answer(string button)
        {
            switch (Popup)
            {
                case AlertArguments alert when Same(alert.Accept, button) || Same(alert.Cancel, button):
                    popups.RemoveAt(0);
                    alert.SetResult(Same(alert.Accept, button));
                    return true;
                case ActionSheetArguments sheet when sheet.Buttons.Any(b => Same(b, button)) || Same(sheet.Cancel, button) || Same(sheet.Destruction, button):
                    popups.RemoveAt(0);
                    sheet.SetResult(new[] { sheet.Destruction, sheet.Cancel }.Concat(sheet.Buttons).First(b => Same(b, button)));
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>Back: closes the popup, else the top modal page (unless it handles Back), else the pages' own.</summary>
        public static bool SendBackButtonPressed()
        {
            switch (Popup)
            {
                case AlertArguments alert:
                    popups.RemoveAt(0);
                    alert.SetResult(false);
                    return true;
                case ActionSheetArguments sheet:
                    popups.RemoveAt(0);
                    sheet.SetResult(sheet.Cancel);
                    return true;
            }
            var main = Application?.MainPage;
            if (main == null)
                return false;
            if (main.Navigation.ModalStack.Count > 0)
            {
                var modal = main.Navigation.ModalStack[main.Navigation.ModalStack.Count - 1];
                if (!modal.SendBackButtonPressed())
                    main.Navigation.PopModalAsync();
                return true;
            }
            return main.SendBackButtonPressed();
        }

        static bool Same(string a, string b) => a != null && string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
    }
}
