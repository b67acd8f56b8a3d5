/*
 * Builds the display text for a group chat event message from its event type. It compares user ids
 * with the current user's id from the settings service to choose between a second-person wording
 * and a named one. Custom events look their text up as a resource key, and the Added case needs
 * the message to carry the added user as an object. Each call reads the current user id afresh, so
 * nothing is cached between messages.
 */
using System.Linq;
using Obberio.Domain;
using Obberio.Domain.DomainEntities.GroupChat;
using Obberio.Domain.DomainEntities.GroupChat.Bases;
using Obberio.Domain.Enums;
using Obberio.UI.Core.Resx;

namespace Obberio.UI.Core.Views.Activity.Groups.Chat
{
    public class EventMessageProvider : IEventMessageProvider
    {
        private ISettingsService settingsService;

        public EventMessageProvider(ISettingsService settingsService)
        {
            this.settingsService = settingsService;
        }

        /// <summary>
        /// Returns a sentence for each known event type; an unknown type yields an error text
        /// rather than throwing.
        /// </summary>
        public string GetMessageText(DeEventMsg message)
        {
            var isTestUser = message.Sender.UserId.ToCharArray().All(char.IsDigit);
            // Fetched on every call, so a change of signed-in user takes effect on the next
            // message.
            var currentUserId = settingsService.GetCurrentUserId();

            switch (message.EventMsgType)
            {
                case EnuEventMsgType.Custom:
                    // Text here is a resource key, not display text; ResourceManager.GetString
                    // returns null when the key has no entry, so callers may receive null.
                    if (!string.IsNullOrEmpty(message.Text))
                    {
                        return Resources.ResourceManager.GetString(message.Text);
                    }
                    else
                    {
                        return string.Empty;
                    }
                case EnuEventMsgType.Left:
                    // Ordinal string inequality: ids must match exactly for the "You" wording.
                    if (message.Sender.UserId != currentUserId)
                    {
                        return $"{message.Sender.FirstName} {message.Sender.Surname} has left";
                    }
                    else
                    {
                        return "You have left";
                    }

                case EnuEventMsgType.Removed:
                    if (message.Sender.UserId != currentUserId)
                    {
                        return $"{message.Sender.FirstName} {message.Sender.Surname} was removed by the group admin";
                    }
                    else
                    {
                        return $"You were removed by the group admin";
                    }
                case EnuEventMsgType.Added:
                    var deMessage = message as DeEventMsgHasObject;
                    // Added events without the object subtype carry no added user to name, so they
                    // render as an empty string.
                    if (deMessage == null)
                    {
                        return "";
                    }

                    // The name shown is the added user's (the object), not the sender's: when A
                    // adds B, A sees B's name, B sees "You have been added", and any other member
                    // also sees B's name.
                    if (deMessage.Sender.UserId == currentUserId && deMessage.Object.UserId != currentUserId)
                    {
                        return $"{deMessage.Object.FirstName} {deMessage.Object.Surname} has been added";
                    }
                    else if (deMessage.Object.UserId == currentUserId)
                    {
                        return "You have been added";
                    }
                    else
                    {
                        return $"{deMessage.Object.FirstName} {deMessage.Object.Surname} has been added";
                    }

                case EnuEventMsgType.BecameAdmin:
                    if (message.Sender.UserId != currentUserId)
                    {
                        return $"{message.Sender.FirstName} {message.Sender.Surname} has become administrator";
                    }
                    else
                    {
                        return $"You have become administrator";
                    }
                case EnuEventMsgType.GroupCreated:
                    if (message.Sender.UserId != currentUserId)
                    {
                        return $"{message.Sender.FirstName} {message.Sender.Surname} has created this group";
                    }
                    else
                    {
                        return $"You have created this group";
                    }
                case EnuEventMsgType.ChangedGroupIcon:
                    if (message.Sender.UserId != currentUserId)
                    {
                        return $"{message.Sender.FirstName} {message.Sender.Surname} has updated the group icon";
                    }
                    else
                    {
                        return $"You have updated the group icon";
                    }
                default:
                    return "Error! Unknown EnuEventMsgType";
            }
        }
    }
}
