using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Extensions;
using Android.OS;
using Firebase.Messaging;
using Obberio.Infrastructure.IOC;
using Obberio.Infrastructure.Services;
using Obberio.UI.Core;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Services;
using Obberio.UI.Droid.Bootstrap;
using Obberio.UI.Droid.Messages;
using Obberio.UI.Droid.Services.Push;
using Plugin.CurrentActivity;
using Unity;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Strings = Obberio.UI.Core.Resx.Resources;

namespace Obberio.UI.Droid
{
    /// <summary>
    /// The Forms activity that SplashActivity starts. SingleTop, so a tapped notification comes back to the
    /// running instance through OnNewIntent.
    /// </summary>
    [Activity(
        Theme = "@style/ObberioTheme",
        Label = "@string/app_name",
        LaunchMode = LaunchMode.SingleTop,
        ScreenOrientation = ScreenOrientation.Portrait,
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class MainActivity : FormsAppCompatActivity
    {
        /// <summary>
        /// The running instance, for the SDK calls that need an activity or its application context.
        /// </summary>
        public static Activity Activity { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Activity = this;
            ToolbarResource = Resource.Layout.toolbar;

            base.OnCreate(savedInstanceState);

            Forms.Init(this, savedInstanceState);
            CrossCurrentActivity.Current.Init(this, savedInstanceState);
            CreateNotificationChannel();

            // The container service runs the Android bootstrapper whenever it builds the container,
            // also when a change of trading account rebuilds it.
            LoadApplication(new App(new ContainerService(AndroidBootstrapper.Bootstrap)));

            RegisterPushToken();
            HandleNotification(Intent);
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            HandleNotification(intent);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            UnityIOC.Container.Resolve<IMessageService>().Send(new ActivityResultMessage(requestCode, resultCode, data));
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            UnityIOC.Container.Resolve<IMessageService>().Send(new PermissionResponseMessage(requestCode, permissions, grantResults));
        }

        /// <summary>
        /// The channel that pushes without a channelId of their own are posted on. Android 8 and later
        /// drop notifications on a channel that does not exist.
        /// </summary>
        private void CreateNotificationChannel()
        {
            if (Build.VERSION.SdkInt < BuildVersionCodes.O)
                return;

            var channel = new NotificationChannel(Strings.NotificationChannelPrimary_Id, Strings.NotificationChannelPrimary_Name, NotificationImportance.Default);
            NotificationManager.FromContext(this).CreateNotificationChannel(channel);
        }

        /// <summary>
        /// Hands this installation's Firebase token to the registered push command, which sends it on.
        /// </summary>
        private async void RegisterPushToken()
        {
            var token = await FirebaseMessaging.Instance.GetToken().AsAsync<Java.Lang.String>();
            if (UnityIOC.Container.Resolve<IRegisterForPushNotificationsCommand>() is ObberioFirebaseMessagingService command)
            {
                command.OnNewToken(token.ToString());
                command.Execute();
            }
        }

        /// <summary>
        /// A tapped notification opens this activity with "notification" set to "true".
        /// </summary>
        private static void HandleNotification(Intent intent)
        {
            if (intent?.GetStringExtra("notification") != "true")
                return;

            AndroidNotificationManagerFactory.GetManager(intent).HandleIntent(intent);
        }
    }
}
