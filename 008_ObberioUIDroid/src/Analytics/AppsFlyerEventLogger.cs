/*
 * Forwards an analytics event to the AppsFlyer SDK. It copies each string property into a value
 * map the SDK accepts and passes the application context of MainActivity.Activity.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Com.Appsflyer;
using Java.Lang;
using Obberio.UI.Core.Analytics;

namespace Obberio.UI.Droid.Analytics
{
    public class AppsFlyerEventLogger : IPlatformEventLogger
    {
        /// <summary>
        /// The SDK call is made before returning.
        /// </summary>
        public void TrackEvent(string eventName, Dictionary<string, string> properties)
        {
            // Java.Lang.Object is in scope here, so each string value is converted to a Java
            // object when assigned. A null properties dictionary still sends the event, with an
            // empty map.
            var eventValues = new Dictionary<string, Object>();
            if (properties != null)
            {
                foreach (var pair in properties)
                {
                    eventValues[pair.Key] = pair.Value;
                }
            }
            AppsFlyerLib.Instance.LogEvent(MainActivity.Activity.ApplicationContext, eventName, eventValues);
        }
    }
}
