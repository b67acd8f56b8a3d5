/*
 * Adds the current user's identity to an analytics event. When an execution account username is
 * set, it also adds that account's details. It then passes the same property dictionary to every
 * registered platform logger in turn. The caller's dictionary is changed in place. A failure while
 * reading settings is logged and swallowed, and then no event is sent. A failure in one platform
 * logger is logged without stopping the others.
 */
using Obberio.Domain.Analytics;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obberio.UI.Core.Extensions;

namespace Obberio.UI.Core.Analytics
{
    public class EventLogger : IEventLogger
    {
        private readonly IEnumerable<IPlatformEventLogger> platformLoggers;
        private readonly Domain.ISettingsService settingsService;

        public EventLogger(
            Domain.ISettingsService settingsService,
            IEnumerable<IPlatformEventLogger> platformLoggers)
        {
            this.settingsService = settingsService;
            this.platformLoggers = platformLoggers;
        }

        public Task TrackEvent(string eventName)
        {
            // The one-argument overload passes a fresh dictionary, so only the added user fields
            // are sent.
            return TrackEvent(eventName, new Dictionary<string, string>());
        }

        public async Task TrackEvent(string eventName, Dictionary<string, string> properties)
        {
            try
            {
                // Indexer assignment overwrites a key the caller already supplied instead of
                // throwing on a duplicate, as Add would.
                properties["UserId"] = settingsService.GetCurrentUserId();
                properties["FirstName"] = settingsService.GetFirstName();
                properties["Surname"] = settingsService.GetLastName();
                properties["Email"] = settingsService.GetEmail();
                // A null or empty execution username leaves out all four execution fields.
                if (!string.IsNullOrEmpty(await settingsService.GetExecutionAccountUsername()))
                {
                    properties["ExecutionBrokerCode"] = await settingsService.GetBrokerCode();
                    properties["ExecutionProvider"] = settingsService.GetExecutionProvider();
                    properties["ExecutionUsername"] = await settingsService.GetExecutionAccountUsername();
                    properties["ExecutionMode"] = settingsService.GetExecutionAccountMode().ToString();
                }

                LogPlatformEvents(eventName, properties);
            }
            catch (Exception ex)
            {
                ex.Log();
            }
        }

        private static readonly Dictionary<string, double> EmptyMeasurements = new Dictionary<string, double>();

        private void LogPlatformEvents(string eventName, Dictionary<string, string> properties)
        {
            foreach (IPlatformEventLogger platformEventLogger in platformLoggers)
            {
                try
                {
                    platformEventLogger.TrackEvent(eventName, properties);
                }
                catch (Exception ex)
                {
                    ex.Log();
                }
            }
        }
    }
}
