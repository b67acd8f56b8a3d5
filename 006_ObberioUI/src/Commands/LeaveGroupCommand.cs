/*
 * Removes the current user from a group with a DELETE on the same membership path that joining
 * posts to. It then awaits the group query until it completes.
 */
using Obberio.Domain.DomainEntities;
using Obberio.Infrastructure.Services;
using Obberio.Infrastructure;
using System.Net.Http;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using Obberio.UI.Queries;

namespace Obberio.UI.Commands;

public class LeaveGroupCommand : ILeaveGroupCommand
{
    private readonly IObberioHttpClientFactory clientFactory;
    private readonly IUserSettings userSettings;
    private readonly IGroupQuery groupQuery;

    public LeaveGroupCommand(IObberioHttpClientFactory clientFactory, IUserSettings userSettings, IGroupQuery groupQuery)
    {
        this.clientFactory = clientFactory;
        this.userSettings = userSettings;
        this.groupQuery = groupQuery;
    }

    public async Task Execute(string groupId)
    {
        // The user id is read from settings when the request is built.
        using (var response = await clientFactory.Create().DeleteAsync($"/api/groups/{groupId}/members/{userSettings.GetUserId()}").ConfigureAwait(false))
        {
            response.EnsureSuccessStatusCode();
            // Skipped on failure: a non-success status throws HttpRequestException before the
            // query runs.
            await groupQuery.GetByGroupId(groupId).ToTask().ConfigureAwait(false);
        }
    }
}
