/*
 * Updates a user's profile by sending the model as JSON in an HTTP PATCH to that user's profile
 * path; the user id comes from the caller, not the settings service.
 */
using System.Threading;
using System.Threading.Tasks;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Models;
using Obberio.UI.Models;

namespace Obberio.UI.Core.Commands
{
    public class UpdateSuitabilityCommand : IUpdateSuitabilityCommand
    {
        private readonly IObberioHttpClientFactory _httpClientFactory;

        public UpdateSuitabilityCommand(IObberioHttpClientFactory httpClientFactory)
        {
            _httpClientFactory = httpClientFactory;
        }

        public async Task Execute(string userId, ProfileBindingModel model)
        {
            using var result = await _httpClientFactory
                .Create()
                .PatchAsync($"api/users/{userId}/profile", model.ToJsonStringContent(), CancellationToken.None);
            // A non-success status throws HttpRequestException, failing the returned task.
            result.EnsureSuccessStatusCode();
        }
    }
}
