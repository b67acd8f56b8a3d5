/*
 * Removes several users from a group, sending one DELETE per user id.
 */
using Obberio.Infrastructure.Services;
using System.Net.Http;

namespace Obberio.UI.Commands;

public class RemoveMembersFromGroupCommand : IRemoveMembersFromGroupCommand
{
    private readonly IObberioHttpClientFactory obberioHttpClientFactory;

    public RemoveMembersFromGroupCommand(IObberioHttpClientFactory obberioHttpClientFactory)
    {
        this.obberioHttpClientFactory = obberioHttpClientFactory;
    }

    public async Task Execute(string groupId, IEnumerable<string> members)
    {
        // Requests run one after another. The first failure throws, so later ids are not attempted
        // while earlier removals stay done. An empty list sends nothing.
        foreach (var userId in members)
        {
            using (var response = await obberioHttpClientFactory.Create().DeleteAsync($"/api/groups/{groupId}/members/{userId}").ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
            }
        }
    }
}
