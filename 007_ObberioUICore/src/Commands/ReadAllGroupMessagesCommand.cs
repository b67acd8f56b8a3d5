/*
 * Sends a PUT to api/groups/{groupId}/displayed with a JSON body holding DisplayedToId. A
 * non-success status throws HttpRequestException from EnsureSuccessStatusCode, and the response is
 * disposed either way.
 */
using System.Threading.Tasks;
using Obberio.Domain.Rpc;

namespace Obberio.UI.Core.Commands
{
    /// <summary>
    /// Tells the server the user has seen the group's messages up to displayedToId.
    /// </summary>
    public class ReadAllGroupMessagesCommand : IReadAllGroupMessagesCommand
    {
        private readonly IObberioHttpClientFactory obberioHttpClientFactory;

        public ReadAllGroupMessagesCommand(IObberioHttpClientFactory obberioHttpClientFactory)
        {
            this.obberioHttpClientFactory = obberioHttpClientFactory;
        }

        public async Task Execute(string groupId, string displayedToId)
        {
            // groupId goes into the path as given, without escaping, while displayedToId travels
            // in the JSON body.
            using (var response = await obberioHttpClientFactory.Create()
                .PutAsync($"api/groups/{groupId}/displayed", new { DisplayedToId = displayedToId }.ToJsonStringContent())
                .ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
            }
        }
    }
}
