/*
 * Saves group settings. The group is first read from the group query to find the current user's
 * role. Only an admin sends the group's details by PUT, after which the cached group entry is
 * invalidated. Every user then sends their own member setting by PUT, and the group query is
 * awaited to completion at the end. A non-success status throws HttpRequestException and stops the
 * steps after it.
 */
#region

using System.Linq;
using System.Text;
using System.Net.Http;
using System.Threading.Tasks;
using Akavache;
using Newtonsoft.Json;
using Obberio.Domain;
using Obberio.Domain.DomainEntities.GroupChat;
using Obberio.Domain.Rpc;
using System.Reactive.Threading.Tasks;
using Obberio.Domain.Enums;
using System.Reactive.Linq;

#endregion

namespace Obberio.UI.Core.Commands
{
    public class UpdateGroupCommand : IUpdateGroupCommand
    {
        private readonly IGroupQuery _groupQuery;
        private readonly IObberioHttpClientFactory _clientFactory;
        private readonly ISettingsService _settingsService;
        private readonly IObjectBlobCache _cache;

        public UpdateGroupCommand(IGroupQuery groupQuery, IObberioHttpClientFactory clientFactory, ISettingsService settingsService, IObjectBlobCache cache)
        {
            _groupQuery = groupQuery;
            _clientFactory = clientFactory;
            _settingsService = settingsService;
            _cache = cache;
        }

        public async Task Execute(string groupId, string groupName, string description, GroupType groupType, bool isMuted, bool hasLeaderboard, bool hasNewPicture, string selectedGroupRestrictionType)
        {

            // FirstAsync takes only the first group the query emits, which is enough to read the
            // member roles.
            var group = await _groupQuery.GetByGroupId(groupId).FirstAsync().ToTask();
            var currentUserId = _settingsService.GetCurrentUserId();
            var member = group.Contacts.FirstOrDefault(c => c.UserId == currentUserId);
            // A user not found among the contacts, or with any other role, skips the group update
            // and sends only the member setting.
            if (member?.Role == GroupRole.Admin)
            {
                await SendGroupToServer(groupId, groupName, description, groupType, hasLeaderboard, hasNewPicture, selectedGroupRestrictionType).ConfigureAwait(false);
            }
            
            await SendGroupMemberToServer(groupId, currentUserId, isMuted);
            // ToTask waits for the query sequence to complete, and its result is discarded.
            await _groupQuery.GetByGroupId(groupId).ToTask();

        }

        private async Task SendGroupMemberToServer(string groupId, string userId, bool isMuted)
        {
            // isEnabled is the inverse of isMuted, so muting sends false.
            var model = new { isEnabled = !isMuted};
            var content = new StringContent(JsonConvert.SerializeObject(model), Encoding.UTF8, "application/json");
            // The leading slash makes the path start at the host root, dropping any path part of
            // the client's base address.
            using var result = await _clientFactory.Create().PutAsync($"/api/groups/{groupId}/members/{userId}", content).ConfigureAwait(false);
            result.EnsureSuccessStatusCode();
        }

        private async Task SendGroupToServer(string groupId, string groupName, string description, GroupType groupType, bool hasLeaderboard, bool hasNewPicture, string selectedGroupRestrictionType)
        {
            // Anonymous property names become the JSON field names as written; GroupType.Public
            // maps to publicGroup and every other value to privateGroup.
            var model = new {id = groupId, name=groupName, description=description,  privacy = groupType == GroupType.Public ? "publicGroup" : "privateGroup", groupRestrictionType= selectedGroupRestrictionType, hasNewPicture = hasNewPicture, hasLeaderboard=hasLeaderboard};
            var content = new StringContent(JsonConvert.SerializeObject(model), Encoding.UTF8, "application/json");
            using var result = await _clientFactory.Create().PutAsync($"/api/groups/{groupId}", content).ConfigureAwait(false);
            result.EnsureSuccessStatusCode();

            // Runs only after a successful PUT, since EnsureSuccessStatusCode throws first, so a
            // failed update leaves the cached group in place.
            await _cache.Invalidate($"group/{groupId}");
        }
    }
}
