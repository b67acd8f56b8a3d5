/*
 * Uploads a group picture as a multipart form with a single part labelled PNG. A null photo
 * returns without sending anything.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Obberio.Infrastructure.Services;

namespace Obberio.UI.Commands;

public class SetGroupPhotoCommand : ISetGroupPhotoCommand
{
    private readonly IObberioHttpClientFactory httpClientFactory;
    public SetGroupPhotoCommand(IObberioHttpClientFactory httpClientFactory)
    {
        this.httpClientFactory = httpClientFactory;
    }

    public async Task Execute(string groupId, byte[] photo)
    {
        if (photo == null)
            return;

        using var bytesContent = new ByteArrayContent(photo);
        // The part is always labelled image/png, whatever format the bytes are actually in.
        bytesContent.Headers.ContentType = new MediaTypeHeaderValue("image/png");
        bytesContent.Headers.ContentLength = photo.Length;

        using var formData = new MultipartFormDataContent();
        // Both the form field name and the file name are "file".
        formData.Add(bytesContent, "file", "file");

        try
        {
            using var response = await this.httpClientFactory.Create().PostAsync($"api/groups/{groupId}/picture", formData);
            // A non-success status becomes an AggregateException so the catch below rewraps it as
            // MediaAdapterException. Transport errors are not AggregateException and pass through
            // unwrapped.
            if (!response.IsSuccessStatusCode)
                throw new AggregateException("Unable to upload message");
        }
        catch (AggregateException ae)
        {
            throw new MediaAdapterException("Unable to send media", ae.Flatten());
        }
    }
}
