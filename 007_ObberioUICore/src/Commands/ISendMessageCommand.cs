/*
 * Declares sending in group chat: a text message returns the created IChatItem, media comes from a
 * picked FileResult, the displayed marker is sent synchronously, and an existing IChatItem can be
 * resent.
 */
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities.GroupChat.Interfaces;
using Xamarin.Essentials;

namespace Obberio.UI.Core.Commands
{
    public interface ISendMessageCommand 
    {
        Task<IChatItem> SendTextMessage(string groupId, string text);
        Task SendMediaMessage(string groupId, FileResult fileResult);
        void SendDisplayedMessage(string groupId, string lastMessageId);

        Task ResendMessage(string groupId, IChatItem chatItem);
    }
}
