using System.Collections.Generic;
using Obberio.Chat;

namespace Obberio.UI.Core.Queries
{
    public interface IGroupMessagesChatItemParser
    {
        /// <summary>
        /// The chat items of a JSON list of a group's message events.
        /// </summary>
        IEnumerable<ChatItem> Parse(string value);
    }
}
