/*
 * Raises Xamarin.Forms' view-initialized notification for an element and its native view by
 * invoking the non-public static Forms.SendViewInitialized through reflection; when that method is
 * absent nothing happens.
 */
using System.Reflection;
using Android.Views;
using Xamarin.Forms;

namespace Obberio.UI.Droid.Extensions
{
    public static class VisualElementEx
    {
        public static void SendViewInitializedEx(this VisualElement element, Android.Views.View nativeView)
        {
            var sendViewInitialized = typeof(Forms).GetMethod("SendViewInitialized", BindingFlags.Static | BindingFlags.NonPublic);
            if (sendViewInitialized == null)
                return;
            sendViewInitialized.Invoke(null, new object[] { element, nativeView });
        }
    }
}
