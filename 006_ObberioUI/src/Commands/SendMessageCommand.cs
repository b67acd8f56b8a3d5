/*
 * Sends a chat message to a group, picking the text or media path by the model's runtime type. The
 * message id returned by the server is written back onto the model. A media message is first saved
 * through the photo service, then uploaded through the media adapter, and only then posted to the
 * group by its token. A model of neither type sends nothing.
 */
using System.Net.Http;
using System.Text.Json;
using Obberio.Infrastructure.Extensions;
using Obberio.Infrastructure.Services;
using Obberio.UI.Extensions;
using Obberio.UI.Models;
using Obberio.UI.Services;

namespace Obberio.UI.Commands;

public class SendMessageCommand : ISendMessageCommand
{
    private readonly IObberioHttpClientFactory obberioHttpClientFactory;
    private readonly IPhotoService photoService;
    private readonly IMediaAdapter mediaAdapter;

    public SendMessageCommand(IObberioHttpClientFactory obberioHttpClientFactory,
        IPhotoService photoService, IMediaAdapter mediaAdapter)
    {
        this.obberioHttpClientFactory = obberioHttpClientFactory;
        this.photoService = photoService;
        this.mediaAdapter = mediaAdapter;
    }

    public async Task Send(string groupId, FeedEventModel model)
    {
        if (model is CommentFeedEventModel textMessage)
        {
            await SendTextMessage(groupId, textMessage);
        }
        // A separate check rather than else-if. Each type that matches runs its own request.
        if (model is MediaFeedEventModel mediaMessage)
        {
            await SendMediaMessage(groupId, mediaMessage);
        }
    }

    private async Task SendTextMessage(string groupId, CommentFeedEventModel message)
    {
        using var requestBody = new
        {
            UserId = message.UserId,
            EventTime = message.EventTimeUtc.ToString("o"),
            Id = message.Id,
            Text = message.Text
        }.ToJsonStringContent();
        using (var response = await obberioHttpClientFactory.Create().PostAsync($"api/groups/{groupId}/messages/text", requestBody).ConfigureAwait(false))
        {
            response.EnsureSuccessStatusCode();
            var httpContent = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            // Default serializer options match property names case-sensitively, so the response
            // must carry "MessageId" exactly.
            var messageResponse = JsonSerializer.Deserialize<MessageResponse>(httpContent);
            // The id sent in the request is replaced by the id the server returns.
            message.Id = messageResponse.MessageId;
        }
    }

    public async Task SendMediaMessage(string groupId, MediaFeedEventModel message)
    {
        // The media is saved through the photo service before the upload, so it stays saved even
        // if the upload or the post below fails.
        photoService.SaveChatMedia(groupId, message.MediaToken, message.MediaType.ToImageType(), message.Data);
        // The upload finishes before the message is posted, because the message refers to the
        // media only by its token.
        await mediaAdapter.PostAsync(message.MediaToken, message.Data).ConfigureAwait(false);
        using var requestBody = new
        {
            UserId = message.UserId,
            EventTime = message.EventTimeUtc.ToString("o"),
            Id = message.Id,
            Token = message.MediaToken,
            MediaType = message.MediaType
        }.ToJsonStringContent();
        using (var response = await obberioHttpClientFactory.Create().PostAsync($"api/groups/{groupId}/messages/media", requestBody).ConfigureAwait(false))
        {
            response.EnsureSuccessStatusCode();
            var httpContent = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            var messageResponse = JsonSerializer.Deserialize<MessageResponse>(httpContent);
            // As with text messages, the server's id overwrites the model's id.
            message.Id = messageResponse.MessageId;
        }

    }

    class MessageResponse
    {
        public string MessageId { get; set; }
    }
}

public class ImageTypeNotSupportedException : Exception
{
    public ImageTypeNotSupportedException()
    {
        
    }
}
