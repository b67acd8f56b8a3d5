/*
 * Declares a logger that takes an event name plus string key/value properties.
 */
using System.Collections.Generic;

namespace Obberio.UI.Core.Analytics
{
    public interface IPlatformEventLogger
    {
        void TrackEvent(string eventName, Dictionary<string, string> properties);
    }
}
