/*
 * Removes a signal provider from the current user's copied providers. It sends DELETE to a path
 * built from the user id and the given id.
 */
using System.Threading.Tasks;
using Obberio.Domain;
using Obberio.Domain.Rpc;

namespace Obberio.UI.Core.Commands
{
    public class DeleteAutoCopyCommand : IDeleteAutoCopyCommand
    {
        private readonly IObberioHttpClientFactory obberioApiClientFactory;
        private readonly ISettingsService settingsService;

        public DeleteAutoCopyCommand(IObberioHttpClientFactory obberioApiClientFactory,ISettingsService settingsService)
        {
            this.obberioApiClientFactory = obberioApiClientFactory;
            this.settingsService = settingsService;
        }

        public async Task Execute(string signalProviders)
        {
            var userId = settingsService.GetCurrentUserId();
            var url = $"Api/Users/{userId}/SignalProviders/{signalProviders}";
            
            // A non-success status throws. Unlike the create command, no analytics event is
            // recorded.
            using (var response = await obberioApiClientFactory.Create()
                .DeleteAsync(url)) {

                response.EnsureSuccessStatusCode();
            }
        }
    }
}
