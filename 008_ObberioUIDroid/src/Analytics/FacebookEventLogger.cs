/*
 * Logs an event through the Facebook SDK using its name only, so the properties argument is not
 * passed on. Any exception from the SDK is written to the console and does not propagate to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obberio.UI.Core.Analytics;
using Xamarin.Facebook.AppEvents;

namespace Obberio.UI.Droid.Analytics
{
    public class FacebookEventLogger : IPlatformEventLogger
    {
        public void TrackEvent(string eventName, Dictionary<string, string> properties)
        {
            try
            {
                AppEventsLogger.NewLogger(MainActivity.Activity).LogEvent(eventName);
            }
            catch (Exception e)
            {
                Console.WriteLine("Error logging events via facebook sdk", e);
            }
        }
    }
}
