/*
 * Declares one asynchronous call that records a named event together with string key/value
 * properties.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obberio.UI.Analytics;

public interface IPlatformEventLogger
{
    Task TrackEvent(string eventName, Dictionary<string, string> properties);
}
