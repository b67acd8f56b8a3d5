/*
 * Removes members from a group by sending one DELETE per member to
 * api/groups/{groupId}/members/{UserId}, awaiting each request before starting the next.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Rpc;

namespace Obberio.UI.Core.Commands
{
    /// <summary>
    /// Removes the members one by one; the first failure throws and leaves the rest.
    /// </summary>
    public class RemoveMembersFromGroupCommand : IRemoveMembersFromGroupCommand
    {
        private readonly IObberioHttpClientFactory obberioHttpClientFactory;

        public RemoveMembersFromGroupCommand(IObberioHttpClientFactory obberioHttpClientFactory)
        {
            this.obberioHttpClientFactory = obberioHttpClientFactory;
        }

        public async Task Execute(string groupId, List<DeUserCompact> members)
        {
            // Members earlier in the list stay removed when a later one fails, and nothing is
            // rolled back. An empty list sends no request, and a null list throws before any
            // request.
            foreach (var member in members)
            {
                using (var response = await obberioHttpClientFactory.Create()
                    .DeleteAsync($"api/groups/{groupId}/members/{member.UserId}").ConfigureAwait(false))
                {
                    response.EnsureSuccessStatusCode();
                }
            }
        }
    }
}
