/*
 * Declares async analytics tracking of a named event, optionally with string key-value properties.
 */
using System.Threading.Tasks;
using System.Collections.Generic;

namespace Obberio.Infrastructure.Analytics
{
    public interface IEventLogger
    {
        Task TrackEvent(string eventName);
        Task TrackEvent(string eventName, Dictionary<string, string> properties);
    }
}
