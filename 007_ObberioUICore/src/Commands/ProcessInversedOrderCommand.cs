using System.Threading.Tasks;
using Obberio.Domain;
using Obberio.Domain.Rpc;

namespace Obberio.UI.Core.Commands
{
    /// <summary>
    /// Tells the backend that the user's new order inverses another user's order: the inversed
    /// order's provider in the query string, the inversing order and provider in the body. One
    /// attempt; the outcome does not undo the order, so it is not checked.
    /// </summary>
    public class ProcessInversedOrderCommand : IProcessInversedOrderCommand
    {
        private readonly IObberioHttpClientFactory obberioHttpClientFactory;
        private readonly ISettingsService settingsService;

        public ProcessInversedOrderCommand(IObberioHttpClientFactory obberioHttpClientFactory, ISettingsService settingsService)
        {
            this.obberioHttpClientFactory = obberioHttpClientFactory;
            this.settingsService = settingsService;
        }

        public async Task Execute(string inversedOrderId, string inversedExecutionProvider, string externalId, string sourceUserId)
        {
            var requestUrl = $"api/orders/{inversedOrderId}/inverses?inversedExecutionProvider={inversedExecutionProvider}";

            using var content = new
            {
                ExternalInverseOrderId = externalId,
                InversingExecutionProvider = settingsService.GetExecutionProvider(),
                OriginUserId = sourceUserId
            }.ToJsonStringContent();

            using var response = await obberioHttpClientFactory.Create().PostAsync(requestUrl, content).ConfigureAwait(false);
        }
    }
}
