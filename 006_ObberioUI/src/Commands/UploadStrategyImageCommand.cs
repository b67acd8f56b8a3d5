/*
 * Uploads raw image bytes as a strategy's picture with a PUT under the current profile. Empty
 * input sends nothing, and a non-success status throws.
 */
using Obberio.Infrastructure;
using Obberio.Infrastructure.Services;
using System.Net.Http.Headers;

namespace Obberio.UI.Commands;

public class UploadStrategyImageCommand
{
    private readonly ICopyTradeHttpClientFactory copyTradeHttpClientFactory;
    private readonly IUserSettings userSettings;
    public UploadStrategyImageCommand(ICopyTradeHttpClientFactory copyTradeHttpClientFactory, IUserSettings userSettings)
    {
        this.copyTradeHttpClientFactory = copyTradeHttpClientFactory;
        this.userSettings = userSettings;
    }

    public async Task Execute(int strategyId, byte[] data)
    {
        // A null or zero-length array returns without any request, so the existing image is left
        // as it is.
        if (data == null || data.Length == 0)
        {
            return;
        }

        using HttpContent bytesContent = new ByteArrayContent(data);
        // The body is always labelled image/png, whatever format the bytes are in.
        bytesContent.Headers.ContentType = new MediaTypeHeaderValue("image/png");
        bytesContent.Headers.ContentLength = data.Length;
        // There is no ConfigureAwait here, so the code after the await resumes on the captured
        // context.
        using var httpResponse = await this.copyTradeHttpClientFactory.Create()
            .PutAsync($"/api/profiles/{this.userSettings.GetProfileId()}/strategies/{strategyId}/image", bytesContent);
        // Throws HttpRequestException for any non-2xx status.
        httpResponse.EnsureSuccessStatusCode();
    }
}
