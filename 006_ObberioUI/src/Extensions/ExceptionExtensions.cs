/*
 * Reports exceptions to App Center Crashes, skipping null and three network or cancellation types.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;

namespace Obberio.UI.Extensions;

public static class ExceptionExtensions
{
    private static readonly Type[] ignoredExceptionTypes = new[]
    {
        typeof(WebException),
        typeof(HttpRequestException),
        typeof(TaskCanceledException),
    };

    public static void Log(this Exception ex)
    {
        // The check matches the exact runtime type, so a subclass of a listed type, or
        // OperationCanceledException, is still tracked.
        if (ex == null || ignoredExceptionTypes.Any(e => e == ex.GetType()))
            return;

        Crashes.TrackError(ex);
    }
}
