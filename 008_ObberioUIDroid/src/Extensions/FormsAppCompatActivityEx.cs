/*
 * Calls FormsAppCompatActivity's non-public static GetUniqueId through reflection and returns its
 * int result, throwing NotSupportedException when that method cannot be found.
 */
using System;
using System.Reflection;
using Xamarin.Forms.Platform.Android;

namespace Obberio.UI.Droid.Extensions
{
    public static class FormsAppCompatActivityEx
    {
        public static int GetUniqueId()
        {
            var getUniqueId = typeof(FormsAppCompatActivity).GetMethod("GetUniqueId", BindingFlags.Static | BindingFlags.NonPublic);
            if (getUniqueId == null)
                throw new NotSupportedException($"Unable to call FormsAppCompatActivity.{nameof(GetUniqueId)}()");

            return (int)getUniqueId.Invoke(null, null);
        }
    }
}
