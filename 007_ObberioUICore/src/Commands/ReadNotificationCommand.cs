/*
 * Marks one notification read with a PUT to api/notifications/{notificationId}, throwing
 * HttpRequestException on a non-success status.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Obberio.Domain.Rpc;

namespace Obberio.UI.Core.Commands
{
    /// <summary>
    /// Marks one notification read on the server.
    /// </summary>
    public class ReadNotificationCommand : IReadNotificationCommand
    {
        private readonly IObberioHttpClientFactory obberioHttpClientFactory;

        public ReadNotificationCommand(IObberioHttpClientFactory obberioHttpClientFactory)
        {
            this.obberioHttpClientFactory = obberioHttpClientFactory;
        }

        public async Task Execute(string notificationId)
        {
            // The empty StringContent only satisfies PutAsync's content parameter. The id in the
            // path alone tells the server which notification is meant.
            using (var response = await obberioHttpClientFactory.Create()
                .PutAsync($"api/notifications/{notificationId}", new StringContent(string.Empty))
                .ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
            }
        }
    }
}
