/*
 * Sends a chat feed event to the group with the given id.
 */
using Obberio.UI.Models;

namespace Obberio.UI.Commands;

public interface ISendMessageCommand
{
    Task Send(string groupId, FeedEventModel model);
}
