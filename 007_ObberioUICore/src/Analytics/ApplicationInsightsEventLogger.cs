/*
 * Forwards each event name and its string properties unchanged to App Center Analytics, serving as
 * one IPlatformEventLogger.
 */
using System.Collections.Generic;
using AnalyticsService = Microsoft.AppCenter.Analytics.Analytics;

namespace Obberio.UI.Core.Analytics
{
    public class ApplicationInsightsEventLogger : IPlatformEventLogger
    {
        public void TrackEvent(string eventName, Dictionary<string, string> properties)
        {
            AnalyticsService.TrackEvent(eventName, properties);
        }
    }
}
