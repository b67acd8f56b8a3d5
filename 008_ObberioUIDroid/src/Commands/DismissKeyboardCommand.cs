/*
 * Hides the Android soft keyboard and clears focus in the current activity's window, and is
 * registered as the Xamarin.Forms dependency for the keyboard helper interface. It does nothing
 * when the Forms context has no input method service or is not an Activity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views.InputMethods;
using Android.Views;
using Obberio.Domain.Commands;

[assembly: Xamarin.Forms.Dependency(typeof(Obberio.UI.Droid.Commands.DismissKeyboardCommand))]

namespace Obberio.UI.Droid.Commands
{
    /// <summary>
    /// Command to dismiss keyboard
    /// </summary>
    public class DismissKeyboardCommand : IKeyboardHelper
    {
        /// <summary>
        /// Executes to dismiss the keyboard
        /// </summary>
        public void Execute()
        {
            var context = Xamarin.Forms.Forms.Context;
            var inputManager = context?.GetSystemService(Context.InputMethodService) as InputMethodManager;
            if (inputManager == null ||
                !(context is Activity))
                return;

            var activity = (Activity)context;
            // With no focused view, the window token passed on is null.
            var windowToken = activity.CurrentFocus?.WindowToken;
            inputManager.HideSoftInputFromWindow(windowToken, HideSoftInputFlags.None);
            // Clearing focus on the root view also takes focus off whichever view last held it.
            activity.Window.DecorView.ClearFocus();
        }
    }
}
