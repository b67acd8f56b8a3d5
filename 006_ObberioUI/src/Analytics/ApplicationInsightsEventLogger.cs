/*
 * Forwards each event name and its property map to App Center Analytics, then returns an already
 * completed task because the App Center call returns nothing to await.
 */
using System.Collections.Generic;
using Obberio.Infrastructure.Analytics;
using System.Threading.Tasks;
using Obberio.Infrastructure;
using System.Dynamic;
using System.Security;
using Obberio.UI.Extensions;

namespace Obberio.UI.Analytics
{
	public class ApplicationInsightsEventLogger : IPlatformEventLogger
	{
		public Task TrackEvent(string eventName, Dictionary<string, string> properties)
		{
			Microsoft.AppCenter.Analytics.Analytics.TrackEvent(eventName, properties);
            return Task.CompletedTask;
		}
	}
}
