/*
 * Sends chat text and media messages optimistically. Each message is first saved locally under a
 * temporary "temp_" id with SendingInProgress status and the group listeners are notified, then a
 * fire-and-forget task posts it to the server. On success the server's id replaces the temporary
 * one, the message is synced again, the temporary row is deleted, a displayed marker is sent and
 * the status becomes Imported. On failure the status becomes FailedToSend. ResendMessage re-runs
 * the same background path for failed items, reusing their stored id and, for media, the locally
 * cached bytes.
 */
using System;
using System.Net.Http;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using Akavache;
using Newtonsoft.Json;
using Obberio.Chat;
using Obberio.Domain;
using Obberio.Domain.Analytics;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.DomainEntities.GroupChat;
using Obberio.Domain.DomainEntities.GroupChat.Interfaces;
using Obberio.Domain.Enums;
using Obberio.Domain.Logging;
using Obberio.Domain.Rpc;
using Obberio.Repository.SqliteDb.Repositories;
using Obberio.Repository.Wrappers;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Services;
using Obberio.UI.Core.StreamRecorders;
using Xamarin.Essentials;

namespace Obberio.UI.Core.Commands
{
    public class SendMessageCommand : ISendMessageCommand
    {

        /// <summary>
        /// Wait between the first and the only retry of the chat post in SendMediaChat.
        /// </summary>
        private static readonly TimeSpan RetryTimeSpan = TimeSpan.FromSeconds(5);

        private const int MaxPhotoThumbnailWidth = 184;
        private const int MaxPhotoThumbnailHeight = 103;
        private readonly IObberioHttpClientFactory obberioHttpClientFactory;
        private readonly IFileManager fileManager;
        private readonly IPhotoService photoService;
        private readonly IMediaAdapter mediaAdapter;
        private readonly ISyncGroupMessagesCommand syncGroupMessagesCommand;
        private readonly ILoggedInUserQuery loggedInUserQuery;
        private readonly IGroupRepository groupRepository;
        private readonly IGroupsUpdateListener groupsUpdateListener;
        private readonly IReadAllGroupMessagesCommand readAllGroupMessagesCommand;
        private readonly IBlobCache cache;
        private readonly IDebugLogger debugLogger;

        public SendMessageCommand(
            IObberioHttpClientFactory obberioHttpClientFactory,
            IFileManager fileManager,
            IPhotoService photoService,
            IMediaAdapter mediaAdapter,
            ISyncGroupMessagesCommand syncGroupMessagesCommand,
            ILoggedInUserQuery loggedInUserQuery,
            IGroupRepository groupRepository,
            IGroupsUpdateListener groupsUpdateListener,
            IReadAllGroupMessagesCommand readAllGroupMessagesCommand,
            IBlobCache cache,
            IDebugLogger debugLogger)
        {
            this.obberioHttpClientFactory = obberioHttpClientFactory;
            this.fileManager = fileManager;
            this.photoService = photoService;
            this.mediaAdapter = mediaAdapter;
            this.syncGroupMessagesCommand = syncGroupMessagesCommand;
            this.loggedInUserQuery = loggedInUserQuery;
            this.groupRepository = groupRepository;
            this.groupsUpdateListener = groupsUpdateListener;
            this.readAllGroupMessagesCommand = readAllGroupMessagesCommand;
            this.cache = cache;
            this.debugLogger = debugLogger;
        }

        /// <summary>
        /// Sends a text message
        /// </summary>
        public async Task<IChatItem> SendTextMessage(string groupId, string text)
        {
            var loggedInUser = loggedInUserQuery.Get();
            var message = new DeTextMsg
            {
                ChatMsgId = "temp_" + Guid.NewGuid().ToString("N"), // use a fake id
                Sender = loggedInUser,
                ClientMsgSendingDateTimeUtc = DateTime.UtcNow,
                ServerMsgReceivedDateTimeUtc = null,
                ChatMsgType = ChatMsgType.Text,
                ReadStatus = EnuChatMsgReadStatus.SendingInProgress,
                TextMsg = text
            };

            // The message is stored and listeners triggered before any network call, so the group
            // shows it at once as SendingInProgress.
            await syncGroupMessagesCommand.Execute(new[] { groupId }, message).ConfigureAwait(false);
            groupsUpdateListener.Trigger(new[] { groupId });

            // Runs without being awaited, so the caller gets the temporary id back. SendTextChat
            // later reassigns ChatMsgId on this same object, so anyone holding it sees the server
            // id after a successful send.
            _ = Task.Run(() => SendTextChat(groupId, message));

            return message;
        }


        /// <summary>
        /// Sends a photo message
        /// </summary>
        public async Task SendMediaMessage(string groupId, FileResult fileResult)
        {
            var loggedInUser = loggedInUserQuery.Get();
            var messageId = "temp_" + Guid.NewGuid().ToString("N"); // use a fake id
            // A separate random token names the media, both in local storage and in the upload to
            // the media adapter.
            var tokenId = Guid.NewGuid().ToString("N");
            var mediaType = fileResult.ContentType.ToImageType();
            var image = await fileResult.ToBytes();
            // The bytes are cached under group, token and media type before the message exists;
            // ResendMessage later finds them through the same three values.
            photoService.SaveChatMedia(groupId, tokenId, mediaType, image);

            var message = new DeMediaChatMessage
            {
                ChatMsgId = messageId, // use a fake id
                Sender = loggedInUser,
                ClientMsgSendingDateTimeUtc = DateTime.UtcNow,
                ChatMsgType = ChatMsgType.Media,
                ReadStatus = EnuChatMsgReadStatus.SendingInProgress,
                MediaType = mediaType,
                MediaToken = tokenId,
            };

            await syncGroupMessagesCommand.Execute(new[] { groupId }, message).ConfigureAwait(false);
            groupsUpdateListener.Trigger(new[] { groupId });

            // The bytes read above are handed over, so the upload does not reread the file.
            _ = Task.Run(() => SendMediaChat(groupId, message, image));
        }

        private async Task SendTextChat(string groupId, DeTextMsg message)
        {
            // Built from the message's current id, so chatItem.Id keeps the temporary id after
            // message.ChatMsgId is replaced below.
            var chatItem = new TextChatMessage
            {
                Id = message.ChatMsgId, // use the exisitng id in case of a resend
                ChatId = groupId,
                From = new ChatContact { Id = message.Sender.UserId },
                Body = message.TextMsg,
                Timestamp = message.ClientMsgSendingDateTimeUtc.Value,
            };

            try
            {
                // A failure in the request, a non-success status or the sync all land in the catch
                // and mark the message FailedToSend.
                var id = await SendTextMessage(chatItem);
                // Swaps in the server id; the DeleteMessage below still uses chatItem.Id, the id
                // from before this assignment.
                message.ChatMsgId = id;
                await syncGroupMessagesCommand.Execute(new[] { groupId }, message).ConfigureAwait(false);
                await Task.Delay(1000); // Very weird but do this to keep UI in sync. Possibly a race condition elsewhere
                await groupRepository.DeleteMessage(chatItem.Id); // The message count was not decrementing correctly. Remove the temp up
            }
            catch (Exception)
            {
                // The state is written under message.ChatMsgId. That is still the temporary id if
                // the failure came before the reassignment above, or the server id if it came
                // after.
                await UpdateMessageState(groupId, message, EnuChatMsgReadStatus.FailedToSend).ConfigureAwait(false);
                return;
            }
            // Reached only on success; records the newly sent message as the last one displayed in
            // the group.
            SendDisplayedMessage(groupId, message.ChatMsgId);
            await UpdateMessageState(groupId, message, EnuChatMsgReadStatus.Imported).ConfigureAwait(false);
        }

        private async Task SendMediaChat(string groupId, DeMediaChatMessage message, byte[] media)
        {
            try
            {
                // The raw bytes go to the media adapter first, keyed by the token; if this fails,
                // no chat message is posted at all.
                await mediaAdapter.PostAsync(message.MediaToken, media).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                debugLogger.WriteLine("Error posting media to server - " + ex.Message);
                await UpdateMessageState(groupId, message, EnuChatMsgReadStatus.FailedToSend).ConfigureAwait(false);
                return;
            }

            // Marks the row Imported, still under the temporary id, before the chat post is tried.
            await UpdateMessageState(groupId, message, EnuChatMsgReadStatus.Imported).ConfigureAwait(false);

            var chat = new MediaChatMessage
            {
                Id = message.ChatMsgId, // use the exisitng id in case of a resend
                From = new ChatContact { Id = message.Sender.UserId },
                ChatId = groupId,
                Token = message.MediaToken,
                MediaType = ((int)message.MediaType).ToString(),
                Timestamp = message.ClientMsgSendingDateTimeUtc.Value,
            };

            // this is only appropriate when the post to the media adapter was successful
            var hasAlreadyRetried = false;
            // Runs at most twice. The first failure sets hasAlreadyRetried and waits RetryTimeSpan
            // (5 s). The second failure logs, marks FailedToSend and returns. Success breaks out.
            while (true)
            {
                try
                {
                    var id = await SendMediaMessage(chat).ConfigureAwait(false);
                    message.ChatMsgId = id;
                    await syncGroupMessagesCommand.Execute(new[] { groupId }, message).ConfigureAwait(false);
                    // chat.Id still holds the id from before the reassignment above, so this
                    // removes the temporary row.
                    await groupRepository.DeleteMessage(chat.Id); // The message count was not decrementing correctly. Remove the temp up
                    break;
                }
                catch (Exception ex)
                {
                    if (hasAlreadyRetried)
                    {
                        debugLogger.WriteLine("Error posting media to server - " + ex.Message);
                        await UpdateMessageState(groupId, message, EnuChatMsgReadStatus.FailedToSend).ConfigureAwait(false);
                        return;
                    }
                    hasAlreadyRetried = true;
                    await Task.Delay(RetryTimeSpan);
                }
            }

            SendDisplayedMessage(groupId, message.ChatMsgId);
            await UpdateMessageState(groupId, message, EnuChatMsgReadStatus.Imported).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns at once; the work runs in the background and its errors are swallowed there.
        /// </summary>
        public void SendDisplayedMessage(string groupId, string lastMessageId)
        {
            _ = Task.Run(() => SendDisplayedMessageInternal(groupId, lastMessageId));
        }

        /// <summary>
        /// Writes the status to the row keyed by the message's current ChatMsgId, then refreshes
        /// the group's listeners.
        /// </summary>
        private async Task UpdateMessageState(string groupId, IChatItem message, EnuChatMsgReadStatus status)
        {
            await groupRepository.SetMessageReadState(message.ChatMsgId, status).ConfigureAwait(false);
            groupsUpdateListener.Trigger(new[] { groupId });
        }

        private async Task SendDisplayedMessageInternal(string groupId, string lastMessageId)
        {
            try
            {
                // The last displayed id is cached under /api/group/{groupId}/displayed before the
                // read-all command runs. Any exception is swallowed, and a failed cache insert
                // skips the command.
                await cache.InsertObject("/api/group/" + groupId + "/displayed", lastMessageId);
                await readAllGroupMessagesCommand.Execute(groupId, lastMessageId).ConfigureAwait(false);
            }
            catch { }
        }

        public async Task ResendMessage(string groupId, IChatItem chatItem)
        {
            if (chatItem.ReadStatus != EnuChatMsgReadStatus.FailedToSend)
            {
                return;// can only resend failed messages
            }
            // Renewed before the sync, so both the stored item and the request built from it carry
            // the resend time.
            chatItem.ClientMsgSendingDateTimeUtc = DateTime.UtcNow;
            chatItem.ReadStatus = EnuChatMsgReadStatus.SendingInProgress;

            // The item keeps its existing ChatMsgId, so the background send reuses it as
            // MessageId.
            await syncGroupMessagesCommand.Execute(new[] { groupId }, chatItem).ConfigureAwait(false);

            // Item types other than these two are only synced, never sent.
            switch (chatItem)
            {
                case DeTextMsg msg:
                    _ = Task.Run(() => SendTextChat(groupId, msg));
                    break;
                case DeMediaChatMessage mm:
                    // Finds the bytes that SendMediaMessage saved, using the same group, token and
                    // media type.
                    var fileName = photoService.GetCachedFileNameForMediaMessage(groupId, mm.MediaToken, mm.MediaType);
                    var image = fileManager.LoadBytes(fileName);
                    // Without cached bytes nothing is sent, and the item stays as synced above
                    // with SendingInProgress.
                    if (image == null) return;
                    _ = Task.Run(() => SendMediaChat(groupId, mm, image));
                    break;
            }
        }

        private async Task<string> SendTextMessage(TextChatMessage item)
        {
            // The projection item.From.Id makes the JSON sender field be named Id, and Sent uses
            // the round-trip "o" ISO 8601 format.
            using var response = await obberioHttpClientFactory.Create().PostAsync("api/groups/" + item.ChatId + "/messages/text",
                new
                {
                    item.From.Id,
                    Sent = item.Timestamp.ToString("o"),
                    MessageId = item.Id,
                    Text = item.Body
                }.ToJsonStringContent());

            // A non-success status throws here; the callers' catch blocks turn this into
            // FailedToSend.
            response.EnsureSuccessStatusCode();
            var json = await response.Content.ReadAsStringAsync();
            var result = JsonConvert.DeserializeObject<MessageResponse>(json);
            // Returns the id the server assigned, which replaces the temporary one.
            return result.MessageId;
        }

        private async Task<string> SendMediaMessage(MediaChatMessage item)
        {
            // Same request shape as the text post, sent to the media route with Token and
            // MediaType in place of Text. MediaType is the enum's integer value as a string.
            using var response = await obberioHttpClientFactory.Create().PostAsync("api/groups/" + item.ChatId + "/messages/media",
                new
                {
                    item.From.Id,
                    Sent = item.Timestamp.ToString("o"),
                    MessageId = item.Id,
                    item.Token,
                    item.MediaType,
                }.ToJsonStringContent());

            response.EnsureSuccessStatusCode();
            var json = await response.Content.ReadAsStringAsync();
            var result = JsonConvert.DeserializeObject<MessageResponse>(json);
            return result.MessageId;
        }

        /// <summary>
        /// Only the server-assigned MessageId is read from the response.
        /// </summary>
        private class MessageResponse
        {
            public string MessageId { get; set; }
        }
    }
}
