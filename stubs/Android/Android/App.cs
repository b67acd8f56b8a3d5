// Stand-in for Android.App: activities with their lifecycle (driven by AndroidStandIn.AndroidDevice),
// services, dialogs and notifications. Notifications go to the device's notification shade.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidStandIn;

namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        FirstUser = 1,
        Ok = -1,
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class ServiceAttribute : Attribute
    {
        public bool Exported { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
    }

    public class Application : ContextWrapper
    {
        /// <summary>The application context of the running app.</summary>
        public static Context Context { get; } = new Application();

        public override Context ApplicationContext => this;
    }

    public class Service : ContextWrapper
    {
        public Service() { }
        protected Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class Activity : Android.Views.ContextThemeWrapper
    {
        public Activity() { }
        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Intent Intent { get; set; }
        public bool IsFinishing { get; internal set; }
        public Window Window { get; } = new Window();
        public LayoutInflater LayoutInflater => new LayoutInflater(this);
        public View CurrentFocus => Window.DecorView.FindFocus();

        internal void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);
        internal void PerformNewIntent(Intent intent) => OnNewIntent(intent);
        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);
        internal void PerformRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) =>
            OnRequestPermissionsResult(requestCode, permissions, grantResults);
        internal void PerformDestroy() => OnDestroy();

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnDestroy() { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }

        public virtual void OnBackPressed() => Finish();

        public void SetContentView(View view) => Window.Decor.SetContent(view);

        public virtual void Finish() => AndroidDevice.Finish(this);

        public virtual void StartActivityForResult(Intent intent, int requestCode) => AndroidDevice.StartActivity(intent, this, requestCode);

        public override void StartActivity(Intent intent) => AndroidDevice.StartActivity(intent, this, -1);
    }

    public class Dialog : Java.Lang.Object
    {
        public event EventHandler DismissEvent;

        public bool IsShowing { get; private set; }

        public virtual void Show()
        {
            IsShowing = true;
            AndroidDevice.ShowDialog(this);
        }

        public void Dismiss()
        {
            if (!IsShowing)
                return;
            IsShowing = false;
            AndroidDevice.CloseDialog(this);
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }
    }

    public class AlertDialog : Dialog
    {
        internal string Title;
        internal View View;
        internal readonly List<(string Text, EventHandler<DialogClickEventArgs> Handler, int Which)> Buttons =
            new List<(string, EventHandler<DialogClickEventArgs>, int)>();

        /// <summary>Presses the button with that text; false when there is none.</summary>
        internal bool Press(string text)
        {
            foreach (var button in Buttons)
            {
                if (!string.Equals(button.Text, text, StringComparison.OrdinalIgnoreCase))
                    continue;
                button.Handler?.Invoke(this, new DialogClickEventArgs(button.Which));
                Dismiss();
                return true;
            }
            return false;
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog = new AlertDialog();

            public Builder(Context context) { }

            public Builder SetView(View view)
            {
                dialog.View = view;
                return this;
            }

            public Builder SetTitle(string title)
            {
                dialog.Title = title;
                return this;
            }

            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.Buttons.Add((AndroidDevice.GetString(textId), handler, -2));
                return this;
            }

            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.Buttons.Add((AndroidDevice.GetString(textId), handler, -1));
                return this;
            }

            /// <summary>
            /// Every call returns the same AlertDialog instance, and buttons added after Create
            /// still reach it; Android's builder makes a new dialog on each call.
            /// </summary>
            public AlertDialog Create() => dialog;
        }
    }

    public enum NotificationImportance
    {
        Low = 2,
        Default = 3,
        High = 4,
    }

    public enum NotificationVisibility
    {
        Secret = -1,
        Private = 0,
        Public = 1,
    }

    [Flags]
    public enum NotificationDefaults
    {
        Sound = 1,
        Vibrate = 2,
        Lights = 4,
        All = -1,
    }

    [Flags]
    public enum PendingIntentFlags
    {
        UpdateCurrent = 0x08000000,
        Immutable = 0x04000000,
    }

    public sealed class PendingIntent : Java.Lang.Object
    {
        PendingIntent(Intent intent) { Intent = intent; }

        internal Intent Intent { get; }

        /// <summary>
        /// requestCode and flags are ignored, and each call wraps the given intent in a new
        /// PendingIntent. On Android, an equal intent with the same request code yields the
        /// existing PendingIntent, and UpdateCurrent replaces its extras.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(intent);

        /// <summary>Performs the operation, as the system does when the user taps a notification.</summary>
        public void Send() => AndroidDevice.StartActivity(Intent, null, -1);
    }

    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            Id = id;
            Name = name;
            Importance = importance;
        }

        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; }
        public string Description { get; set; }
    }

    public class Notification : Java.Lang.Object
    {
        public string ChannelId { get; internal set; }
        public string Title { get; internal set; }
        public string Text { get; internal set; }
        public string BigContentTitle { get; internal set; }
        public IReadOnlyList<string> Lines { get; internal set; } = Array.Empty<string>();
        public PendingIntent ContentIntent { get; internal set; }
        public bool AutoCancel { get; internal set; }
        public int SmallIcon { get; internal set; }
        public Bitmap LargeIcon { get; internal set; }
        public int Color { get; internal set; }
        public NotificationVisibility Visibility { get; internal set; }
        public NotificationDefaults Defaults { get; internal set; }

        public abstract class Style : Java.Lang.Object
        {
            internal abstract void Apply(Notification notification);
        }

        public class InboxStyle : Style
        {
            string bigContentTitle;
            readonly List<string> lines = new List<string>();

            public InboxStyle SetBigContentTitle(string title)
            {
                bigContentTitle = title;
                return this;
            }

            public InboxStyle AddLine(string line)
            {
                lines.Add(line);
                return this;
            }

            internal override void Apply(Notification notification)
            {
                notification.BigContentTitle = bigContentTitle;
                notification.Lines = lines.ToArray();
            }
        }

        public class Builder : Java.Lang.Object
        {
            readonly Notification notification = new Notification();
            Style style;

            public Builder(Context context) { }
            public Builder(Context context, string channelId) { notification.ChannelId = channelId; }

            public Builder SetLargeIcon(Bitmap icon) { notification.LargeIcon = icon; return this; }
            public Builder SetSmallIcon(int icon) { notification.SmallIcon = icon; return this; }
            public Builder SetColor(int argb) { notification.Color = argb; return this; }
            public Builder SetAutoCancel(bool autoCancel) { notification.AutoCancel = autoCancel; return this; }
            public Builder SetVisibility(NotificationVisibility visibility) { notification.Visibility = visibility; return this; }
            public Builder SetDefaults(NotificationDefaults defaults) { notification.Defaults = defaults; return this; }
            public Builder SetContentTitle(string title) { notification.Title = title; return this; }
            public Builder SetContentText(string text) { notification.Text = text; return this; }
            public Builder SetContentIntent(PendingIntent intent) { notification.ContentIntent = intent; return this; }
            public Builder SetStyle(Style value) { style = value; return this; }

            /// <summary>
            /// Every call returns the same Notification and applies the style to it again, so a
            /// later setter call changes notifications already built. Android's builder produces a
            /// new Notification on each Build.
            /// </summary>
            public Notification Build()
            {
                style?.Apply(notification);
                return notification;
            }
        }
    }

    public class NotificationManager : Java.Lang.Object
    {
        internal static readonly NotificationManager Instance = new NotificationManager();

        public static NotificationManager FromContext(Context context) => Instance;

        public void CreateNotificationChannel(NotificationChannel channel) => AndroidDevice.Notifications.CreateChannel(channel);

        public void Notify(string tag, int id, Notification notification) => AndroidDevice.Notifications.Post(tag, id, notification);

        public void Notify(int id, Notification notification) => Notify(null, id, notification);

        public void CancelAll() => AndroidDevice.Notifications.CancelAll();
    }
}
