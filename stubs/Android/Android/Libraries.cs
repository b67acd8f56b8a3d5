// Stand-ins for the AndroidX, Material, Firebase Messaging, Google Play Services tasks, AppsFlyer,
// Facebook, Plugin.CurrentActivity, Org.Json and Xamarin.Android.Net bindings: the called members only.
// The analytics SDKs keep the events they are given; Firebase hands out this device's push token.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidStandIn;

namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : Activity
    {
        public AppCompatActivity() { }
        protected AppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace AndroidX.AppCompat.View
{
    public class ContextThemeWrapper : Android.Views.ContextThemeWrapper
    {
        public ContextThemeWrapper(Context context, int theme) : base(context, theme) { }
    }
}

namespace AndroidX.AppCompat.Widget
{
    public class Toolbar : ViewGroup
    {
        string title;
        Android.Views.View.IOnClickListener navigationListener;

        public Toolbar(Context context) : base(context) { }
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Toolbar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected Toolbar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual Java.Lang.ICharSequence TitleFormatted
        {
            get => title == null ? null : new Java.Lang.String(title);
            set => title = value?.ToString();
        }

        public string Title
        {
            get => TitleFormatted?.ToString();
            set => TitleFormatted = value == null ? null : new Java.Lang.String(value);
        }

        public virtual void SetNavigationOnClickListener(Android.Views.View.IOnClickListener listener) => navigationListener = listener;

        /// <summary>The navigation (up) button, as tapped by the user.</summary>
        public void PerformNavigationClick() => navigationListener?.OnClick(this);
    }

    public class SwitchCompat : CompoundButton
    {
        public SwitchCompat(Context context) : base(context) { }
    }

    public class AppCompatDrawableManager : Java.Lang.Object
    {
        static readonly AppCompatDrawableManager instance = new AppCompatDrawableManager();

        public static AppCompatDrawableManager Get() => instance;

        public Drawable GetDrawable(Context context, int resId) => resId == 0 ? null : new ResourceDrawable(resId);
    }
}

namespace AndroidX.Core.Content
{
    public static class ContextCompat
    {
        public static int GetColor(Context context, int id) => AndroidDevice.GetColor(id);

        /// <summary>
        /// An id of 0 gives null here. Android throws Resources.NotFoundException for it.
        /// </summary>
        public static Drawable GetDrawable(Context context, int id) => id == 0 ? null : new ResourceDrawable(id);

        public static int CheckSelfPermission(Context context, string permission) => (int)AndroidDevice.CheckPermission(permission);
    }
}

namespace AndroidX.Core.Content.Resources
{
    /// <summary>Present so the namespace exists; the code imports it without calling into it.</summary>
    public static class ResourcesCompat { }
}

namespace AndroidX.Core.Graphics
{
    /// <summary>Present so the namespace exists; the code imports it without calling into it.</summary>
    public static class ColorUtils { }
}

namespace AndroidX.Core.App
{
    public static class ActivityCompat
    {
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode) =>
            AndroidDevice.RequestPermissions(activity, permissions, requestCode);
    }
}

namespace AndroidX.Core.Widget
{
    public class NestedScrollView : FrameLayout
    {
        public NestedScrollView(Context context) : base(context) { }
    }
}

namespace Google.Android.Material.BottomNavigation
{
    public static class LabelVisibilityMode
    {
        public const int LabelVisibilityAuto = -1;
        public const int LabelVisibilitySelected = 0;
        public const int LabelVisibilityLabeled = 1;
        public const int LabelVisibilityUnlabeled = 2;
    }

    public class BottomNavigationView : FrameLayout
    {
        public BottomNavigationView(Context context) : base(context) { }

        public int LabelVisibilityMode { get; set; } = -1;
        public int ItemTextAppearanceActive { get; set; }
    }
}

namespace Google.Android.Material.Tabs
{
    public class TabLayout : FrameLayout
    {
        public const int ModeScrollable = 0;
        public const int ModeFixed = 1;
        public const int GravityFill = 0;
        public const int GravityCenter = 1;

        public interface IOnTabSelectedListener : IJavaObject
        {
            void OnTabSelected(Tab tab);
            void OnTabReselected(Tab tab);
            void OnTabUnselected(Tab tab);
        }

        public class Tab : Java.Lang.Object
        {
            internal TabLayout Parent;

            public int Position => Parent?.tabs.IndexOf(this) ?? -1;
            public string Text { get; private set; }

            public Tab SetText(string text)
            {
                Text = text;
                return this;
            }

            public void Select() => Parent?.SelectTab(this);
        }

        readonly List<Tab> tabs = new List<Tab>();
        readonly LinearLayout strip;
        IOnTabSelectedListener listener;
        Tab selected;

        public TabLayout(Context context) : base(context)
        {
            strip = new LinearLayout(context);
            AddView(strip);
        }

        public int TabMode { get; set; }
        public int TabGravity { get; set; }
        public int SelectedTabPosition => selected?.Position ?? -1;
        public global::Android.Content.Res.ColorStateList TabTextColors { get; private set; } = new global::Android.Content.Res.ColorStateList(unchecked((int)0xDE000000));
        public int SelectedTabIndicatorColor { get; private set; }
        public int TabCount => tabs.Count;

        public void SetOnTabSelectedListener(IOnTabSelectedListener value) => listener = value;

        public Tab NewTab() => new Tab();

        public void AddTab(Tab tab, int position)
        {
            tab.Parent = this;
            tabs.Insert(position, tab);
            // The label is copied once, so a SetText after adding leaves the strip's text as it
            // was. A material Tab updates its view when its text changes.
            strip.AddView(new TextView(Context) { Text = tab.Text }, position);
            if (selected == null)
                SelectTab(tab);
        }

        /// <summary>
        /// Removing the selected tab leaves no tab selected and calls no listener. The material
        /// TabLayout selects the previous tab (or the first one) and reports that change.
        /// </summary>
        public void RemoveTabAt(int position)
        {
            var tab = tabs[position];
            tabs.RemoveAt(position);
            strip.RemoveView(strip.GetChildAt(position));
            if (selected == tab)
                selected = null;
        }

        public void RemoveAllTabs()
        {
            tabs.Clear();
            strip.RemoveAllViews();
            selected = null;
        }

        public Tab GetTabAt(int index) => index >= 0 && index < tabs.Count ? tabs[index] : null;

        /// <summary>
        /// selectedColor is ignored, so selected and unselected tabs share normalColor. The
        /// material TabLayout builds a state list that uses selectedColor for the selected tab.
        /// </summary>
        public void SetTabTextColors(int normalColor, int selectedColor) => TabTextColors = new global::Android.Content.Res.ColorStateList(normalColor);

        public void SetSelectedTabIndicatorColor(int color) => SelectedTabIndicatorColor = color;

        void SelectTab(Tab tab)
        {
            if (selected == tab)
            {
                listener?.OnTabReselected(tab);
                return;
            }
            var old = selected;
            selected = tab;
            if (old != null)
                listener?.OnTabUnselected(old);
            listener?.OnTabSelected(tab);
        }
    }
}

namespace Android.Gms.Tasks
{
    public class Task : Java.Lang.Object
    {
        internal Task(System.Threading.Tasks.Task<Java.Lang.Object> inner) { Inner = inner; }
        internal System.Threading.Tasks.Task<Java.Lang.Object> Inner { get; }
    }
}

namespace Android.Gms.Extensions
{
    public static class TasksExtensions
    {
        public static async System.Threading.Tasks.Task<TResult> AsAsync<TResult>(this Android.Gms.Tasks.Task task) where TResult : Java.Lang.Object =>
            (TResult)await task.Inner;
    }
}

namespace Firebase.Messaging
{
    public class RemoteMessage : Java.Lang.Object
    {
        public RemoteMessage(IDictionary<string, string> data) { Data = data ?? new Dictionary<string, string>(); }
        public IDictionary<string, string> Data { get; }
    }

    public class FirebaseMessagingService : Service
    {
        public virtual void OnMessageReceived(RemoteMessage message) { }
        public virtual void OnNewToken(string token) { }
    }

    public class FirebaseMessaging : Java.Lang.Object
    {
        public static FirebaseMessaging Instance { get; } = new FirebaseMessaging();

        /// <summary>This installation's registration token.</summary>
        public Android.Gms.Tasks.Task GetToken() =>
            new Android.Gms.Tasks.Task(System.Threading.Tasks.Task.FromResult<Java.Lang.Object>(new Java.Lang.String(AndroidDevice.PushToken)));
    }
}

namespace Com.Appsflyer
{
    public class AppsFlyerLib : Java.Lang.Object
    {
        public static AppsFlyerLib Instance { get; } = new AppsFlyerLib();

        readonly List<(string Name, IDictionary<string, Java.Lang.Object> Values)> events = new List<(string, IDictionary<string, Java.Lang.Object>)>();

        public IReadOnlyList<(string Name, IDictionary<string, Java.Lang.Object> Values)> LoggedEvents
        {
            get { lock (events) return events.ToList(); }
        }

        public void LogEvent(Context context, string eventName, IDictionary<string, Java.Lang.Object> eventValues)
        {
            lock (events)
                events.Add((eventName, eventValues));
        }
    }
}

namespace Xamarin.Facebook.AppEvents
{
    public class AppEventsLogger : Java.Lang.Object
    {
        static readonly List<string> events = new List<string>();

        AppEventsLogger() { }

        public static IReadOnlyList<string> LoggedEvents
        {
            get { lock (events) return events.ToList(); }
        }

        public static AppEventsLogger NewLogger(Context context)
        {
            if (context == null)
                throw new ArgumentNullException(nameof(context));
            return new AppEventsLogger();
        }

        public void LogEvent(string eventName)
        {
            lock (events)
                events.Add(eventName);
        }
    }
}

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Activity Activity { get; }
        void Init(Activity activity, Bundle bundle);
    }

    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new CurrentActivityImplementation();

        class CurrentActivityImplementation : ICurrentActivity
        {
            bool initialized;

            /// <summary>The activity on top of the task, once Init has been called.</summary>
            public Activity Activity => initialized ? AndroidDevice.TopActivity : null;

            /// <summary>
            /// Only marks the plugin as set up, and the passed activity is not stored; Activity
            /// then reads the device's top activity. The plugin records the activity it is given.
            /// </summary>
            public void Init(Activity activity, Bundle bundle) => initialized = true;
        }
    }
}

namespace Org.Json
{
    public class JSONObject : Java.Lang.Object { }

    public class JSONArray : Java.Lang.Object { }
}

namespace Xamarin.Android.Net
{
    public class AndroidClientHandler : HttpClientHandler { }
}
