using System.Reflection;
using Xamarin.Forms;

namespace Obberio.UI.Droid.Extensions
{
    public static class ColorExtensions
    {
        /// <summary>
        /// Reads Color's IsDefault through reflection. If that member cannot be found,
        /// this returns false, so the colour is treated as a real one.
        /// </summary>
        public static bool IsDefault(this Color color)
        {
            var isDefaultProperty = typeof(Color).GetProperty("IsDefault", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);

            if (isDefaultProperty == null)
                return false;

            var getMethod = isDefaultProperty.GetGetMethod(nonPublic: true);

            if (getMethod == null)
                return false;

            return (bool)getMethod.Invoke(color, null);
        }
    }
}
