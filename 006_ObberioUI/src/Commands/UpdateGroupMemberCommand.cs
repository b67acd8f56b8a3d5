/*
 * Changes one member's role in a group with a PATCH carrying only that role. The group query is
 * then awaited until it completes. No other GroupMember fields are sent.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Text;
using System.Text.Json;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.Infrastructure.Services;
using Obberio.UI.Queries;

namespace Obberio.UI.Commands;

public class UpdateGroupMemberCommand : IUpdateGroupMemberCommand
{
    private readonly IGroupQuery groupQuery;
    private readonly IObberioHttpClientFactory clientFactory;

    public UpdateGroupMemberCommand(IGroupQuery groupQuery, IObberioHttpClientFactory clientFactory)
    {
        this.groupQuery = groupQuery;
        this.clientFactory = clientFactory;
    }

    public async Task Execute(string groupId, GroupMember member)
    {
        await SendGroupMemberToServer(groupId, member).ConfigureAwait(false);
        // Runs only after the PATCH succeeds, because SendGroupMemberToServer throws on a
        // non-success status.
        await groupQuery.GetByGroupId(groupId).ToTask().ConfigureAwait(false); 
    }


    private async Task SendGroupMemberToServer(string groupId, GroupMember member)
    {
        var requestBody = JsonSerializer.Serialize(new
        {
            Role = member.IsGroupAdmin ? GroupRole.GroupAdmin.ToString() : GroupRole.GroupMember.ToString()
        });
        using var content = new StringContent(requestBody, Encoding.UTF8, "application/json");
        using var response = await clientFactory.Create().PatchAsync($"/api/groups/{groupId}/members/{member.UserId}", content).ConfigureAwait(false);
        response.EnsureSuccessStatusCode();
    }
}
