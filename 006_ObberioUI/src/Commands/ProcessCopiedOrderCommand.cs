/*
 * Reports to the backend that the current user copied another user's order, posting the copy's
 * external id, the user's execution provider and the origin user. The post is repeated once a
 * second for as long as the server replies 202 Accepted; any other status, success or error, ends
 * the loop without throwing.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Obberio.UI.Core.Commands;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Extensions;
using Obberio.Infrastructure.Services;

using System.Net;

namespace Obberio.UI.Commands;

public class ProcessCopiedOrderCommand : IProcessCopiedOrderCommand
{
    private readonly IObberioHttpClientFactory obberioClientFactory;
    private readonly IExecutionSettings executionSettings;

    public ProcessCopiedOrderCommand(IObberioHttpClientFactory obberioClientFactory,
        IExecutionSettings executionSettings)
    {
        this.obberioClientFactory = obberioClientFactory;
        this.executionSettings = executionSettings;
    }

    public async Task Execute(string copiedOrderId, string copiedExecutionProvider, string externalId, string sourceUserId)
    {
        var requestUrl = $"api/orders/{copiedOrderId}/copies?copiedExecutionProvider={copiedExecutionProvider}";

        // Built once and posted again on every attempt of the loop below.
        using var requestPayload = new
        {
            ExternalCopyOrderId = externalId,
            CopyingExecutionProvider = executionSettings.GetExecutionProvider(),
            OriginUserId = sourceUserId
        }.ToJsonStringContent();
        // will execute once, then loop if service returns 202 Accepted
        bool retry = false;
        do
        {
            retry = await PostInstructionAsync(requestUrl, requestPayload).ConfigureAwait(false);
            // Example: replies of 202, 202, then 200 give three posts and two one-second waits.
            if(retry)
                await Task.Delay(1000).ConfigureAwait(false);
        } while (retry);
    }

    // returns true if instruction service is busy (202 Accepted)
    private async Task<bool> PostInstructionAsync(string url, HttpContent payload)
    {
        using var response = await obberioClientFactory.Create().PostAsync(url, payload).ConfigureAwait(false);
        return response.StatusCode == HttpStatusCode.Accepted;
    }

}
