/*
 * Launcher activity that shows the splash theme only while it starts MainActivity, then finishes
 * so it leaves the back stack.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using AndroidX.AppCompat.App;

namespace Obberio.UI.Droid
{
    /// <summary>
    /// Single-task launch mode keeps at most one instance of this activity in its task.
    /// </summary>
    [Activity(
        Theme = "@style/ObberioTheme.Splash",
        Label = "@string/app_name",
        MainLauncher = true,
        LaunchMode = LaunchMode.SingleTask,
        ScreenOrientation = ScreenOrientation.Portrait,
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class SplashActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            StartActivity(typeof(MainActivity));
            Finish();
        }
    }
}
