// Stand-in for Microsoft.AppCenter (not served): the analytics and crash calls Obberio makes,
// written to the trace log instead of a reporting service.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static string UserId { get; private set; }

        public static void SetUserId(string userId)
        {
            UserId = userId;
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            Trace.WriteLine($"[Analytics] {name} {Describe(properties)}");
        }

        internal static string Describe(IDictionary<string, string> properties)
        {
            return properties == null ? string.Empty : string.Join(", ", properties.Select(p => $"{p.Key}={p.Value}"));
        }
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
        {
            Trace.WriteLine($"[Crashes] {exception} {Analytics.Analytics.Describe(properties)}");
        }
    }
}
