/*
 * Adds members to an existing group by posting their user ids and roles. The group is read from
 * the group query once before the post. After a successful post it is read again, and that result
 * is discarded.
 */
using System.Net.Http;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Text;
using System.Text.Json;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.Infrastructure.Services;
using Obberio.UI.Queries;

namespace Obberio.UI.Commands;

public class InviteMembersToGroupCommand : IInviteMembersToGroupCommand
{
    private readonly IObberioHttpClientFactory obberioHttpClientFactory;
    private readonly IGroupQuery groupQuery;

    public InviteMembersToGroupCommand(IObberioHttpClientFactory obberioHttpClientFactory, IGroupQuery groupQuery)
    {
        this.obberioHttpClientFactory = obberioHttpClientFactory;
        this.groupQuery = groupQuery;
    }

    public async Task Execute(string groupId, IEnumerable<GroupMember> members)
    {
        // Waits for the first group the query emits before anything is posted. If the query
        // completes without emitting, FirstAsync fails with InvalidOperationException and no
        // request is sent.
        await groupQuery.GetByGroupId(groupId).FirstAsync().ToTask().ConfigureAwait(false);

        // No one is promoted automatically here, unlike at creation: each role comes only from the
        // member's IsGroupAdmin flag.
        var membersList = members.Select(m => new
        {
            UserId = m.UserId,
            Role = m.IsGroupAdmin ? GroupRole.GroupAdmin.ToString() : GroupRole.GroupMember.ToString()
        }).ToArray();

        var userIdsJson = JsonSerializer.Serialize(membersList);
        using var content = new StringContent(userIdsJson, Encoding.UTF8, "application/json");
        using (var response = await obberioHttpClientFactory.Create().PostAsync($"api/groups/{groupId}/members", content).ConfigureAwait(false))
        {
            response.EnsureSuccessStatusCode();

            var groupObj = groupQuery.GetByGroupId(groupId);
            // ToTask waits for the observable to complete and yields its last value, so this await
            // lasts until the query finishes emitting.
            _ = await groupObj.ToTask().ConfigureAwait(false);
        }
    }
}
