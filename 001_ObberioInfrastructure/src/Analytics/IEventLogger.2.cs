/*
 * Declares an async sink for named analytics events, optionally carrying string key-value
 * properties.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obberio.Infrastructure.Analytics
{
	public interface IEventLogger
	{
		Task TrackEvent(string eventName);

		Task TrackEvent(string eventName, Dictionary<string, string> properties);
	}
}
