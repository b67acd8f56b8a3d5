using System.Threading.Tasks;
using Obberio.Domain;
using Obberio.Domain.Rpc;

namespace Obberio.UI.Core.Commands
{
    /// <summary>
    /// Tells the backend that the user's new trade inverses another user's trade: the inversed
    /// trade's provider in the query string, the inversing trade and provider in the body. One
    /// attempt; the outcome does not undo the trade, so it is not checked.
    /// </summary>
    public class ProcessInversedTradeCommand : IProcessInversedTradeCommand
    {
        private readonly IObberioHttpClientFactory obberioHttpClientFactory;
        private readonly ISettingsService settingsService;

        public ProcessInversedTradeCommand(IObberioHttpClientFactory obberioHttpClientFactory, ISettingsService settingsService)
        {
            this.obberioHttpClientFactory = obberioHttpClientFactory;
            this.settingsService = settingsService;
        }

        public async Task Execute(string inversedTradeId, string inversedExecutionProvider, string externalId, string sourceUserId)
        {
            var requestUrl = $"api/trades/{inversedTradeId}/inverses?inversedExecutionProvider={inversedExecutionProvider}";

            using var content = new
            {
                ExternalInverseTradeId = externalId,
                InversingExecutionProvider = settingsService.GetExecutionProvider(),
                OriginUserId = sourceUserId
            }.ToJsonStringContent();

            using var response = await obberioHttpClientFactory.Create().PostAsync(requestUrl, content).ConfigureAwait(false);
        }
    }
}
