// Stand-in for the Android system around the app: the main thread's looper, the activity manager (task
// stack, activity results, permission prompts, system screens such as the contact picker; the other
// system apps are in SystemApps.cs), the notification shade, Firebase delivery, resources and layouts
// read from the app's res/ files.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Stopwatch = System.Diagnostics.Stopwatch;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Provider;
using Android.Runtime;
using Android.Views;
using Firebase.Messaging;

namespace AndroidStandIn
{
    /// <summary>The app's main (UI) thread: a queue of work run by the thread that attached to it.</summary>
    public static class MainThread
    {
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        static Thread thread;

        public static bool IsMainThread => Thread.CurrentThread == thread;

        /// <summary>Makes the calling thread the main thread; async continuations come back to it.</summary>
        public static void Attach()
        {
            thread = Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext());
        }

        /// <summary>
        /// Only queues the action, and nothing runs it until RunOne, RunUntil or RunUntilIdle is
        /// called. Android's looper works through its queue on its own.
        /// </summary>
        public static void Post(Action action) => queue.Add(action);

        /// <summary>Runs one queued item, waiting up to timeout for one; false when none came.</summary>
        public static bool RunOne(TimeSpan timeout)
        {
            if (!queue.TryTake(out var action, timeout))
                return false;
            action();
            return true;
        }

        /// <summary>Runs queued work until the condition holds; false when the timeout passes first.</summary>
        public static bool RunUntil(Func<bool> condition, TimeSpan timeout)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed > timeout)
                    return false;
                RunOne(TimeSpan.FromMilliseconds(20));
            }
            return true;
        }

        /// <summary>Runs what is queued now and what that queues, until the queue stays empty for quiet.</summary>
        public static void RunUntilIdle(TimeSpan quiet)
        {
            while (RunOne(quiet)) { }
        }

        sealed class LooperSynchronizationContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => MainThread.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state)
            {
                if (IsMainThread)
                    d(state);
                else
                {
                    using var done = new ManualResetEventSlim();
                    MainThread.Post(() => { try { d(state); } finally { done.Set(); } });
                    done.Wait();
                }
            }

            public override SynchronizationContext CreateCopy() => this;
        }
    }

    /// <summary>A screen of the system shown over the app (permission prompt, contact picker).</summary>
    public abstract class SystemScreen
    {
        public abstract string Title { get; }
        public abstract IReadOnlyList<string> Options { get; }
        public abstract void Choose(string option);
        public abstract void Cancel();
    }

    public sealed class NotificationShade
    {
        readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel>();
        readonly List<(string Tag, int Id, Notification Notification)> active = new List<(string, int, Notification)>();

        public IReadOnlyList<Notification> Active
        {
            get { lock (active) return active.Select(a => a.Notification).ToList(); }
        }

        public IReadOnlyCollection<NotificationChannel> Channels
        {
            get { lock (active) return channels.Values.ToList(); }
        }

        public event Action<Notification> Posted;

        internal void CreateChannel(NotificationChannel channel)
        {
            lock (active)
                channels[channel.Id] = channel;
        }

        /// <summary>From Android 8 on, a notification on a channel the app never created is dropped.</summary>
        internal void Post(string tag, int id, Notification notification)
        {
            lock (active)
            {
                if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.O && (notification.ChannelId == null || !channels.ContainsKey(notification.ChannelId)))
                {
                    AndroidDevice.Log($"NotificationService: No Channel found for channel \"{notification.ChannelId}\"");
                    return;
                }
                active.RemoveAll(a => a.Tag == tag && a.Id == id);
                active.Add((tag, id, notification));
            }
            Posted?.Invoke(notification);
        }

        internal void CancelAll()
        {
            lock (active)
                active.Clear();
        }

        /// <summary>The user taps a notification: an auto-cancel one goes away, and its intent is sent.</summary>
        public void Tap(Notification notification)
        {
            lock (active)
                if (notification.AutoCancel)
                    active.RemoveAll(a => a.Notification == notification);
            notification.ContentIntent?.Send();
        }
    }

    public static partial class AndroidDevice
    {
        static readonly List<Activity> tasks = new List<Activity>();
        static readonly HashSet<string> granted = new HashSet<string>();
        static readonly Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object>();
        static readonly List<string> log = new List<string>();
        static FirebaseMessagingService messagingService;

        public static string PackageName { get; set; } = "app";
        public static Assembly AppAssembly { get; private set; }
        public static Type ResourceClass { get; set; }
        public static string ResourceDirectory { get; set; } = Path.Combine(AppContext.BaseDirectory, "Resources");

        /// <summary>
        /// The app's private data folder; once set, the app's home and local application data folders are in
        /// it, so what the app stores belongs to this device alone.
        /// </summary>
        public static string DataDirectory
        {
            get => dataDirectory;
            set
            {
                dataDirectory = value;
                Directory.CreateDirectory(Path.Combine(value, ".local", "share"));
                Environment.SetEnvironmentVariable("HOME", value);
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(value, ".local", "share"));
            }
        }

        static string dataDirectory;
        public static NotificationShade Notifications { get; } = new NotificationShade();
        public static ContactsProvider Contacts { get; } = new ContactsProvider();
        public static string PushToken { get; } = Guid.NewGuid().ToString("N");
        public static SystemScreen Screen { get; internal set; }
        public static Dialog Dialog { get; private set; }

        public static Activity TopActivity
        {
            get { lock (tasks) return tasks.LastOrDefault(); }
        }

        public static IReadOnlyList<string> Logcat
        {
            get { lock (log) return log.ToList(); }
        }

        public static void Log(string line)
        {
            lock (log)
                log.Add(line);
        }

        /// <summary>Starts the app as the launcher does: the activity marked MainLauncher, with ACTION_MAIN.</summary>
        public static Activity Launch(Assembly app)
        {
            AppAssembly = app;
            var launcher = app.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                ?? throw new InvalidOperationException("No activity of " + app.GetName().Name + " is marked MainLauncher");
            StartActivity(new Intent(Application.Context, launcher) { Action = Intent.ActionMain }, null, -1);
            return TopActivity;
        }

        /// <summary>
        /// Runs an explicit intent in the task: ClearTop or SingleTop/SingleTask on an activity already there
        /// brings it back with OnNewIntent; otherwise a new instance is created and OnCreate runs. An implicit
        /// intent goes to the system screen that handles it.
        /// </summary>
        internal static void StartActivity(Intent intent, Activity caller, int requestCode)
        {
            if (intent.Component == null)
            {
                StartSystemScreen(intent, caller, requestCode);
                return;
            }

            var mode = intent.Component.GetCustomAttribute<ActivityAttribute>()?.LaunchMode ?? LaunchMode.Multiple;
            Activity existing;
            lock (tasks)
                existing = tasks.LastOrDefault(a => a.GetType() == intent.Component);
            // With ClearTop alone, the existing instance is reused with OnNewIntent here, whereas
            // Android finishes and recreates a standard-mode activity unless SINGLE_TOP is also
            // set.
            var reuse = existing != null && (intent.Flags.HasFlag(ActivityFlags.ClearTop) || mode == LaunchMode.SingleTask || (mode == LaunchMode.SingleTop && existing == TopActivity));
            if (reuse)
            {
                List<Activity> above;
                lock (tasks)
                    above = tasks.Skip(tasks.IndexOf(existing) + 1).ToList();
                foreach (var activity in above)
                    activity.Finish();
                existing.PerformNewIntent(intent);
                return;
            }

            var created = (Activity)Activator.CreateInstance(intent.Component);
            created.Intent = intent;
            lock (tasks)
                tasks.Add(created);
            created.PerformCreate(null);
        }

        internal static void Finish(Activity activity)
        {
            lock (tasks)
                if (!tasks.Remove(activity))
                    return;
            activity.IsFinishing = true;
            activity.PerformDestroy();
        }

        /// <summary>Names of what can take the intent: app activities, the system's contact picker and its other apps.</summary>
        internal static IEnumerable<string> Resolve(Intent intent)
        {
            if (intent.Component != null)
                return new[] { intent.Component.FullName };
            if (intent.Action == Intent.ActionPick && intent.Data?.ToString() == ContactsContract.Contacts.ContentUri.ToString())
                return new[] { "com.android.contacts/.ContactPicker" };
            return SystemApps(intent);
        }

        static void StartSystemScreen(Intent intent, Activity caller, int requestCode)
        {
            if (!Resolve(intent).Any())
                throw new InvalidOperationException("ActivityNotFoundException: No Activity found to handle " + intent.Action + " " + intent.Data);
            Screen = intent.Action == Intent.ActionPick ? new ContactPickerScreen(caller, requestCode) : SystemAppScreen(intent, caller, requestCode);
        }

        internal static Permission CheckPermission(string permission)
        {
            lock (granted)
                return granted.Contains(permission) ? Permission.Granted : Permission.Denied;
        }

        /// <summary>Grants a permission without a prompt, as the user can do in the settings.</summary>
        public static void Grant(string permission)
        {
            lock (granted)
                granted.Add(permission);
        }

        /// <summary>Takes a permission back, as the user can do in the settings.</summary>
        public static void Revoke(string permission)
        {
            lock (granted)
                granted.Remove(permission);
        }

        internal static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            if (permissions.All(p => CheckPermission(p) == Permission.Granted))
            {
                MainThread.Post(() => activity.PerformRequestPermissionsResult(requestCode, permissions, permissions.Select(_ => Permission.Granted).ToArray()));
                return;
            }
            // All the permissions asked for share one prompt and one answer here, where Android
            // asks for each permission group in turn.
            Screen = new PermissionScreen(activity, permissions, requestCode);
        }

        /// <summary>The activity result goes to the activity that asked for it, on the main thread.</summary>
        internal static void DeliverResult(Activity caller, int requestCode, Result result, Intent data)
        {
            Screen = null;
            if (caller != null && requestCode >= 0)
                MainThread.Post(() => caller.PerformActivityResult(requestCode, result, data));
        }

        internal static void ShowDialog(Dialog dialog) => Dialog = dialog;

        internal static void CloseDialog(Dialog dialog)
        {
            if (Dialog == dialog)
                Dialog = null;
        }

        /// <summary>Presses a button of the open dialog; false when there is no such button.</summary>
        public static bool PressDialogButton(string text) => Dialog is AlertDialog alert && alert.Press(text);

        internal static Java.Lang.Object GetSystemService(string name)
        {
            lock (services)
            {
                if (!services.TryGetValue(name, out var service))
                {
                    // Only the input method and notification services exist here. Any other name
                    // gives null, and the null is cached, where Android returns a manager for each
                    // of its system service names.
                    service = name == Context.InputMethodService ? new Android.Views.InputMethods.InputMethodManager()
                        : name == Context.NotificationService ? NotificationManager.Instance
                        : null;
                    services[name] = service;
                }
                return service;
            }
        }

        /// <summary>
        /// Delivers a data message as Firebase does: to the app's service that filters
        /// com.google.firebase.MESSAGING_EVENT, created once per process.
        /// </summary>
        public static void DeliverPush(IDictionary<string, string> data)
        {
            if (messagingService == null)
            {
                var type = AppAssembly?.GetTypes().FirstOrDefault(t => typeof(FirebaseMessagingService).IsAssignableFrom(t)
                    && t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains("com.google.firebase.MESSAGING_EVENT")))
                    ?? throw new InvalidOperationException("The app has no service for com.google.firebase.MESSAGING_EVENT");
                messagingService = (FirebaseMessagingService)Activator.CreateInstance(type);
            }
            // OnMessageReceived runs on the calling thread here, where Firebase calls it on a
            // worker thread of its own.
            messagingService.OnMessageReceived(new RemoteMessage(new Dictionary<string, string>(data)));
        }

        internal static string GetString(int id)
        {
            // Cancel and OK come back as fixed English text, where Android gives them in the
            // device's language.
            if (id == Android.Resource.String.Cancel)
                return "Cancel";
            if (id == Android.Resource.String.Ok)
                return "OK";
            return ResourceValue("string", id);
        }

        /// <summary>A colour from res/values (#RRGGBB or #AARRGGBB) as ARGB.</summary>
        internal static int GetColor(int id)
        {
            var text = ResourceValue("color", id)?.TrimStart('#') ?? throw new InvalidOperationException($"Resource ID #0x{id:x} not found");
            var argb = Convert.ToUInt32(text, 16);
            // The six-digit form gets full alpha: "#3F51B5" gives 0xFF3F51B5. The #RGB and #ARGB
            // shorthands that Android accepts are not expanded here: "#F00" gives 0x00000F00.
            return unchecked((int)(text.Length == 6 ? 0xFF000000 | argb : argb));
        }

        internal static int LookupResource(Type table, string type, string name)
        {
            var nested = table?.GetNestedTypes().FirstOrDefault(t => string.Equals(t.Name, type, StringComparison.OrdinalIgnoreCase));
            var field = nested?.GetField(name.Replace('.', '_'), BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
            return field == null ? 0 : (int)field.GetValue(null);
        }

        internal static string ResourceName(string type, int id) =>
            ResourceClass?.GetNestedTypes().FirstOrDefault(t => string.Equals(t.Name, type, StringComparison.OrdinalIgnoreCase))
                ?.GetFields(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(f => f.FieldType == typeof(int) && (int)f.GetValue(null) == id)?.Name;

        /// <summary>The value of a &lt;string&gt; or &lt;color&gt; in res/values/*.xml.</summary>
        static string ResourceValue(string type, int id)
        {
            var name = ResourceName(type, id);
            if (name == null)
                return null;
            // Only the unqualified values folder is read, so values-xx and other qualified
            // folders, which Android chooses by configuration, are never consulted.
            var values = Path.Combine(ResourceDirectory, "values");
            if (!Directory.Exists(values))
                return null;
            return Directory.GetFiles(values, "*.xml")
                .SelectMany(f => XDocument.Load(f).Root.Elements(type))
                .FirstOrDefault(e => (string)e.Attribute("name") == name)?.Value;
        }

        sealed class PermissionScreen : SystemScreen
        {
            readonly Activity activity;
            readonly string[] permissions;
            readonly int requestCode;

            public PermissionScreen(Activity activity, string[] permissions, int requestCode)
            {
                this.activity = activity;
                this.permissions = permissions;
                this.requestCode = requestCode;
            }

            public override string Title => "Allow the app to " + string.Join(", ", permissions.Select(p => p.Substring(p.LastIndexOf('.') + 1).Replace('_', ' ').ToLowerInvariant())) + "?";
            public override IReadOnlyList<string> Options => new[] { "Allow", "Don't allow" };

            public override void Choose(string option)
            {
                var allow = string.Equals(option, "Allow", StringComparison.OrdinalIgnoreCase);
                if (allow)
                    foreach (var permission in permissions)
                        Grant(permission);
                Answer(allow ? Permission.Granted : Permission.Denied);
            }

            public override void Cancel() => Answer(Permission.Denied);

            void Answer(Permission result)
            {
                Screen = null;
                MainThread.Post(() => activity.PerformRequestPermissionsResult(requestCode, permissions, permissions.Select(_ => result).ToArray()));
            }
        }

        /// <summary>The contacts app's picker: lists the address book and returns the chosen contact's URI.</summary>
        sealed class ContactPickerScreen : SystemScreen
        {
            readonly Activity caller;
            readonly int requestCode;

            public ContactPickerScreen(Activity caller, int requestCode)
            {
                this.caller = caller;
                this.requestCode = requestCode;
            }

            public override string Title => "Choose a contact";
            public override IReadOnlyList<string> Options => Contacts.List().Select(c => c.Name).ToList();

            public override void Choose(string option)
            {
                var contact = Contacts.List().FirstOrDefault(c => string.Equals(c.Name, option, StringComparison.OrdinalIgnoreCase));
                if (contact.Id == null)
                    throw new ArgumentException("No contact named " + option);
                DeliverResult(caller, requestCode, Result.Ok, new Intent { Data = Contacts.UriFor(contact.Id) });
            }

            public override void Cancel() => DeliverResult(caller, requestCode, Result.Canceled, null);
        }
    }

    /// <summary>Builds views from the app's res/layout files: element names are widget classes (or a Java name
    /// that a view type registers), android:id="@+id/x" gives the Resource.Id value.</summary>
    internal static class LayoutFiles
    {
        static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        public static View Inflate(Context context, int resource)
        {
            var name = AndroidDevice.ResourceName("layout", resource) ?? throw new InvalidOperationException($"Resource ID #0x{resource:x} is not a layout");
            var root = XDocument.Load(Path.Combine(AndroidDevice.ResourceDirectory, "layout", name + ".xml")).Root;
            return Build(context, root);
        }

        static View Build(Context context, XElement element)
        {
            var view = (View)Activator.CreateInstance(ViewType(element.Name.LocalName), context);
            var id = (string)element.Attribute(AndroidNs + "id");
            if (id != null)
                view.Id = AndroidDevice.LookupResource(AndroidDevice.ResourceClass, "id", id.Substring(id.IndexOf('/') + 1));
            var visibility = (string)element.Attribute(AndroidNs + "visibility");
            if (visibility != null)
                view.Visibility = (ViewStates)Enum.Parse(typeof(ViewStates), visibility, true);
            // Only android:id, android:visibility and android:text are applied, and other
            // attributes are ignored. The text is set as written, so an @string/ reference stays
            // literal, where Android resolves it.
            if (view is Android.Widget.TextView text && element.Attribute(AndroidNs + "text") != null)
                text.Text = (string)element.Attribute(AndroidNs + "text");
            foreach (var child in element.Elements())
                ((ViewGroup)view).AddView(Build(context, child));
            view.FinishInflate();
            return view;
        }

        static Type ViewType(string name)
        {
            var registered = AppDomain.CurrentDomain.GetAssemblies().SelectMany(SafeTypes)
                .FirstOrDefault(t => typeof(View).IsAssignableFrom(t) && (t.GetCustomAttribute<RegisterAttribute>()?.Name == name || t.FullName == name));
            return registered ?? typeof(View).Assembly.GetTypes().First(t => typeof(View).IsAssignableFrom(t) && t.Name == name.Substring(name.LastIndexOf('.') + 1) && t.Namespace.StartsWith("Android", StringComparison.Ordinal));
        }

        static IEnumerable<Type> SafeTypes(Assembly assembly)
        {
            try { return assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }
    }
}
