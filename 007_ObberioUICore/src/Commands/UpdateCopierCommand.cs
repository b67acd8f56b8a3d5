/*
 * Sends the current user's copier settings to the server in an HTTP PUT with the model as JSON,
 * taking the user id from the settings service.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Obberio.Domain;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Models;

namespace Obberio.UI.Core.Commands
{
    public class UpdateCopierCommand : IUpdateCopierCommand
    {
        private readonly IObberioHttpClientFactory httpClientFactory;
        private readonly ISettingsService settingsService;

        public UpdateCopierCommand(IObberioHttpClientFactory httpClientFactory, ISettingsService settingsService)
        {
            this.httpClientFactory = httpClientFactory;
            this.settingsService = settingsService;
        }

        public async Task Execute(CopierModel model)
        {
            using var result = await httpClientFactory.Create()
                .PutAsync($"api/users/{settingsService.GetCurrentUserId()}/copier", model.ToJsonStringContent());
            // A non-success status becomes an HttpRequestException, so the returned task fails.
            result.EnsureSuccessStatusCode();
        }
    }
}
