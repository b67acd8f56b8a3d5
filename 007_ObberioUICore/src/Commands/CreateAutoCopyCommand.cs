/*
 * Registers a signal provider for the current user to copy, posting the given model as the request
 * body. It records a "Copied" analytics event once the server accepts the request.
 */
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Obberio.Domain;
using Obberio.Domain.Analytics;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Models;

namespace Obberio.UI.Core.Commands
{
    public class CreateAutoCopyCommand : ICreateAutoCopyCommand
    {
        private readonly IObberioHttpClientFactory obberioApiClientFactory;
        private readonly ISettingsService settingsService;
        private readonly IEventLogger eventLogger;

        public CreateAutoCopyCommand(IObberioHttpClientFactory obberioApiClientFactory, ISettingsService settingsService, IEventLogger eventLogger)
        {
            this.obberioApiClientFactory = obberioApiClientFactory;
            this.settingsService = settingsService;
            this.eventLogger = eventLogger;
        }

        public async Task Execute(AutoCopyModel model)
        {
            var userId = settingsService.GetCurrentUserId();
            var url = $"Api/Users/{userId}/SignalProviders";
            
            // ConfigureAwait(false) lets the continuation run off the calling context.
            // CancellationToken.None means the request cannot be cancelled from here.
            using (var response = await obberioApiClientFactory.Create()
                .PostAsync(url, model.ToJsonStringContent(), CancellationToken.None)
                .ConfigureAwait(false)) {

                response.EnsureSuccessStatusCode();
            }
            
            // Reached only after EnsureSuccessStatusCode passes, so a failed request logs no
            // event.
            await eventLogger.TrackEvent("Copied");
        }
    }
}
