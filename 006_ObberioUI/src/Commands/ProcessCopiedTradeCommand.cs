/*
 * Reports to the backend that the current user copied another user's trade, posting the copy's
 * external id, the user's execution provider and the origin user to the trade's copies endpoint.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Obberio.UI.Core.Commands;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Extensions;
using Obberio.Infrastructure.Services;

namespace Obberio.UI.Commands;

public class ProcessCopiedTradeCommand : IProcessCopiedTradeCommand
{
    private readonly IObberioHttpClientFactory obberioClientFactory;
    private readonly IExecutionSettings executionSettings;

    public ProcessCopiedTradeCommand(IObberioHttpClientFactory obberioClientFactory,
        IExecutionSettings executionSettings)
    {
        this.obberioClientFactory = obberioClientFactory;
        this.executionSettings = executionSettings;
    }

    public async Task Execute(string copiedTradeId, string copiedExecutionProvider, string externalId, string sourceUserId)
    {
        var requestUrl = $"api/trades/{copiedTradeId}/copies?copiedExecutionProvider={copiedExecutionProvider}";

        using var requestPayload = new
        {
            ExternalCopyTradeId = externalId,
            CopyingExecutionProvider = executionSettings.GetExecutionProvider(),
            OriginUserId = sourceUserId
        }.ToJsonStringContent();

        // Unlike the order variant there is no retry on 202 Accepted; it is a success status and
        // ends the call.
        using var response = await obberioClientFactory.Create().PostAsync(requestUrl, requestPayload).ConfigureAwait(false);
        // Any non-success status throws to the caller.
        response.EnsureSuccessStatusCode();
    }
}
