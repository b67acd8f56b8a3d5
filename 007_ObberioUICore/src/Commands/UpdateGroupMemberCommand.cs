/*
 * Changes a member's role in a group. The group is read once from the group query. The role is
 * sent by PATCH, as Admin when IsGroupAdmin is set and as Member otherwise. The group query is
 * then awaited to completion. A non-success status throws HttpRequestException before that final
 * wait.
 */
#region

using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.DomainEntities.GroupChat;
using Obberio.Domain.Rpc;
using System.Reactive.Threading.Tasks;
using System.Reactive.Linq;
using Obberio.Domain.Enums;

#endregion

namespace Obberio.UI.Core.Commands
{
    public class UpdateGroupMemberCommand : IUpdateGroupMemberCommand
    {
        private readonly IGroupQuery _groupQuery;
        private readonly IObberioHttpClientFactory _clientFactory;

        public UpdateGroupMemberCommand(IGroupQuery groupQuery, IObberioHttpClientFactory clientFactory)
        {
            _groupQuery = groupQuery;
            _clientFactory = clientFactory;
        }

        public async Task Execute(string groupId, DeUserCompact member)
        {
            var group = await _groupQuery.GetByGroupId(groupId).FirstAsync().ToTask();
            await SendGroupMemberToServer(groupId, member, group.IsSpectator);
            await _groupQuery.GetByGroupId(groupId).ToTask();
        }

        private async Task SendGroupMemberToServer(string groupId, DeUserCompact member, bool isSpectator)
        {
            // The role goes out as the enum member's name from ToString, inside a JSON object with
            // one role field.
            var model = new {role = member.IsGroupAdmin ? GroupRole.Admin.ToString() : GroupRole.Member.ToString()};
            var content = new StringContent(JsonConvert.SerializeObject(model), Encoding.UTF8, "application/json");
            // The path starts with a slash, so it resolves from the host root of the client's base
            // address.
            using var result = await _clientFactory.Create()
                .PatchAsync($"/api/groups/{groupId}/members/{member.UserId}", content, CancellationToken.None).ConfigureAwait(false);
            result.EnsureSuccessStatusCode();
        }
    }
}
