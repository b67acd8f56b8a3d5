/*
 * Analytics helpers that send a named event through IEventLogger.TrackEvent, each with one
 * property, ProfileUserId, set to the given user id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Obberio.Infrastructure.Analytics;

namespace Obberio.UI.Extensions;

public static class EventLoggerExtensions
{
    /// <summary>
    /// Completes when TrackEvent's task does, and any fault from it reaches the caller.
    /// </summary>
    public static async Task LogStartSignUpExecutionAccountEvent(this IEventLogger eventLogger, string userId)
    {
        await eventLogger.TrackEvent(
            "StartSignUpExecutionAccount",
            new Dictionary<string, string> { { "ProfileUserId", userId } });
    }
    
    public static async Task LogStartLinkExecutionAccountEvent(this IEventLogger eventLogger, string userId)
    {
        await eventLogger.TrackEvent(
            "StartLinkExecutionAccount",
            new Dictionary<string, string> { { "ProfileUserId", userId } });
    }
    
}
