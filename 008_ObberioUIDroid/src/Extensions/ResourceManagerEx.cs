/*
 * Loads an Android drawable by resource name, resolving the name to an id with
 * MainActivity.Activity's application context and then loading it through
 * AppCompatDrawableManager.
 */
using AndroidX.AppCompat.Widget;
using Xamarin.Forms.Platform.Android;
using Android.Graphics.Drawables;
using System;

namespace Obberio.UI.Droid.Extensions
{
    public static class ResourceManagerEx
    {
        //Wrapper for a call to GetDrawable, which returns a Drawable
        public static Drawable GetDrawableCompat(string name)
        {
            var id = ResourceManager.GetDrawableId(MainActivity.Activity.ApplicationContext, name);
            // An id of 0 means no drawable has that name, so the name is logged and callers get
            // null.
            if (id == 0)
            {
                Console.WriteLine("Could not load image named: {0}", name);
                return null;
            }
            return AppCompatDrawableManager.Get().GetDrawable(MainActivity.Activity.ApplicationContext, id);
        }
    }
}
