/*
 * Sends app analytics events to Firebase Analytics when the IS_ANALYTICS_ENABLED Info.plist value
 * allows it. The static constructor reads that value once into isInit. TrackEvent turns each
 * string dictionary into an NSDictionary of NSString pairs for LogEvent.
 */
using Firebase.Analytics;
using Foundation;
using Obberio.UI.Analytics;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obberio.UI
{
    public class GoogleAnalyticsEventLogger : IPlatformEventLogger
    {
        private static readonly bool isInit;

        public Task TrackEvent(string eventName, Dictionary<string, string> properties)
        {
            // With analytics off, every event is dropped and a completed task is returned.
            if (isInit == false)
                return Task.CompletedTask;

            if(properties is null)
            {
                Firebase.Analytics.Analytics.LogEvent(eventName, (Dictionary<object, object>)null!);
                return Task.CompletedTask;
            }

            // Keys and values go into parallel lists in the same enumeration order, so index i in
            // each list belongs to the same pair.
            List<NSString> keys = new List<NSString>();
            List<NSString> values = new List<NSString>();
            foreach(var item in properties)
            {
                keys.Add(new NSString(item.Key));
                values.Add(new NSString(item.Value));
            }
            // A non-blank UserId entry also sets the Firebase user ID, and it stays among the
            // event parameters as well.
            if(properties.TryGetValue("UserId", out string userId) && !string.IsNullOrWhiteSpace(userId))
            {
                Firebase.Analytics.Analytics.SetUserId(userId);
            }

            NSObject[] nSObjects = values.ToArray();
            NSDictionary<NSString, NSObject> dictionary = NSDictionary<NSString, NSObject>.FromObjectsAndKeys(nSObjects, keys.ToArray(), keys.Count);

            Firebase.Analytics.Analytics.LogEvent(eventName, dictionary);
            return Task.CompletedTask;
        }

        static GoogleAnalyticsEventLogger()
        {
            if (NSBundle.MainBundle.InfoDictionary.TryGetValue(new NSString("IS_ANALYTICS_ENABLED"), out NSObject isEnabledResult) && isEnabledResult != null)
            {
                // An NSNumber uses its BoolValue; any other value is parsed as text, so "true"
                // enables analytics and anything unparseable disables it.
                if (isEnabledResult is NSNumber isEnabledNumber)
                    isInit = isEnabledNumber.BoolValue;
                else
                    isInit = bool.TryParse(isEnabledResult.ToString(), out bool isEnabled) && isEnabled;
            }
        }
    }
}
