/*
 * Creates a group on the server and returns its new id. Execute forwards to SendGroupToServer,
 * which builds the request from the arguments and the current user id, posts it and deserialises
 * the reply. Execute then returns the GroupId, or null when the reply body is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Obberio.Domain;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Queries;

namespace Obberio.UI.Core.Commands
{
    public class CreateGroupCommand : ICreateGroupCommand
    {
        private readonly ISettingsService settingsService;
        private readonly IObberioHttpClientFactory clientFactory;

        public CreateGroupCommand(
            ISettingsService settingsService,
            IObberioHttpClientFactory clientFactory)
        {
            this.settingsService = settingsService;
            this.clientFactory = clientFactory;
        }

        public async Task<string> Execute(string groupName, string description, List<DeUserCompact> members, GroupType groupType,
            bool hasLeaderboard, string selectedGroupType)
        {
            var response = await SendGroupToServer(groupName, description, groupType, hasLeaderboard, members, selectedGroupType).ConfigureAwait(false);
            return response?.GroupId;
        }

        private async Task<CreateGroupResponse> SendGroupToServer(string groupName, string description, GroupType groupType,
            bool hasLeaderboard, List<DeUserCompact> members, string selectedGroupType)
        {
            var currentUserId = settingsService.GetCurrentUserId();
            // Visibility is "publicGroup" only for GroupType.Public and "privateGroup" otherwise,
            // and messaging and streams are always enabled. Each member becomes Admin when it is
            // the current user or flagged IsGroupAdmin, and Member otherwise. For example, with
            // members A (the current user) and B (not an admin), A is sent as Admin and B as
            // Member. The current user is sent only if present in members, and a null members list
            // throws in Select.
            var content = new StringContent(JsonConvert.SerializeObject(new
            {
                Name = groupName,
                Description = description,
                Visibility = groupType == GroupType.Public ? "publicGroup" : "privateGroup",
                SelectedGroupType = selectedGroupType,
                EnableGroupMessaging = true,
                IsHasStreams = true,
                IsHasLeaderBoard = hasLeaderboard,
                Members = members.Select(m => new
                {
                    UserId = m.UserId,
                    Role = m.UserId == currentUserId || m.IsGroupAdmin ? GroupRole.Admin.ToString() : GroupRole.Member.ToString()
                }).ToArray()
            }), Encoding.UTF8,
                "application/json");
            
            // The leading slash resolves the path from the host root rather than from any base
            // path.
            using (var response = await clientFactory.Create().PostAsync("/api/groups", content).ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
                var json = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                // An empty success body yields null rather than a deserialisation error, and
                // Execute passes that on as a null id.
                if (string.IsNullOrEmpty(json))
                {
                    return null;
                }

                var createGroupResponse = JsonConvert.DeserializeObject<CreateGroupResponse>(json, Serializer.Settings);
                return createGroupResponse;
            }
        }

        /// <summary>
        /// Only GroupId is read by Execute. CreatedDate is deserialised but not returned.
        /// </summary>
        private class CreateGroupResponse
        {
            public string GroupId { get; set; }
            public DateTime CreatedDate { get; set; }
        }
    }
}
