/*
 * Adds members to an existing group. Execute waits for the first value of the group query and
 * posts the members with their roles and a broker code. Once the server accepts them, it awaits
 * the group query again until it completes.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Reactive.Linq;
using System.Text;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Obberio.Domain;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.DomainEntities.GroupChat;
using Obberio.Domain.Enums;
using Obberio.Domain.Rpc;
using Group = Obberio.Domain.DomainEntities.GroupChat.Group;
using static System.Reactive.Threading.Tasks.TaskObservableExtensions;

namespace Obberio.UI.Core.Commands
{
    public class InviteMembersToGroupCommand : IInviteMembersToGroupCommand
    {
        private readonly IObberioHttpClientFactory obberioHttpClientFactory;
        private readonly IGroupQuery groupQuery;

        public InviteMembersToGroupCommand(IObberioHttpClientFactory obberioHttpClientFactory, IGroupQuery groupQuery)
        {
            this.obberioHttpClientFactory = obberioHttpClientFactory;
            this.groupQuery = groupQuery;
        }

        public async Task Execute(string groupId, List<DeUserCompact> members)
        {
            // FirstAsync throws InvalidOperationException if the query completes without producing
            // a value.
            var group = await groupQuery.GetByGroupId(groupId).FirstAsync().ToTask();
            // The role comes only from IsGroupAdmin, with no special case for the current user.
            // Every entry carries the same WhiteLabelBroker code from the app configuration.
            var content = new StringContent(JsonConvert.SerializeObject(members.Select(m =>
                new
                {
                    UserId = m.UserId,
                    Role = m.IsGroupAdmin ? GroupRole.Admin.ToString() : GroupRole.Member.ToString(),
                    BrokerCode = AppConfig.Settings.WhiteLabelBroker
                }).ToArray()), Encoding.UTF8, "application/json");

            using (var response = await obberioHttpClientFactory.Create().PostAsync($"api/groups/{groupId}/members", content))
            {
                response.EnsureSuccessStatusCode();
            }

            await groupQuery.GetByGroupId(groupId).ToTask();
        }
    }
}
