// Stand-in for Microsoft.AppCenter (Start, SetUserId), Analytics.TrackEvent and Crashes.TrackError: no
// AppCenter service is reached; what the app reports is kept in memory.
using System;
using System.Collections.Generic;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static string UserId { get; private set; }
        public static string AppSecret { get; private set; }
        public static void SetUserId(string userId) => UserId = userId;
        public static void Start(string appSecret, params Type[] services) => AppSecret = appSecret;
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        public static List<(string Name, IDictionary<string, string> Properties)> Events { get; } = new();
        public static void TrackEvent(string name, IDictionary<string, string> properties = null) => Events.Add((name, properties));
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        public static List<Exception> Errors { get; } = new();
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null, params object[] attachments) => Errors.Add(exception);
    }
}
