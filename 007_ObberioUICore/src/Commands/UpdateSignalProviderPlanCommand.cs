/*
 * Sends the current user's signal provider plan to the server in an HTTP POST with the model as
 * JSON, taking the user id from the settings service.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Obberio.Domain;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Models;

namespace Obberio.UI.Core.Commands
{
    public class UpdateSignalProviderPlanCommand : IUpdateSignalProviderPlanCommand
    {
        private readonly IObberioHttpClientFactory httpClientFactory;
        private readonly ISettingsService settingsService;

        public UpdateSignalProviderPlanCommand(IObberioHttpClientFactory httpClientFactory, ISettingsService settingsService)
        {
            this.httpClientFactory = httpClientFactory;
            this.settingsService = settingsService;
        }

        public async Task Execute(SignalProviderPlanModel model)
        {
            using var result = await httpClientFactory.Create()
                .PostAsync($"api/users/{settingsService.GetCurrentUserId()}/plan", model.ToJsonStringContent());
            // A non-success status throws HttpRequestException, failing the returned task.
            result.EnsureSuccessStatusCode();
        }
    }
}
