/*
 * Creates a group on the server and returns the id the server assigns to it. Execute hands
 * everything to SendGroupToServer. That method gives each member a role, serializes the group
 * together with its member list, posts the JSON to the groups endpoint and parses the reply. The
 * group type is always sent as a private, non-public, unmuted group with read receipts on.
 */
using System.Net.Http.Headers;
using Obberio.Domain.DomainEntities;
using Obberio.Infrastructure;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using Obberio.Domain.Enums;
using Obberio.Infrastructure.Services;
using Obberio.UI.Extensions;
using Obberio.UI.Queries;

namespace Obberio.UI.Commands;

public class CreateGroupCommand : ICreateGroupCommand
{
    private readonly IUserSettings userSettings;
    private readonly IObberioHttpClientFactory clientFactory;

    public CreateGroupCommand(IUserSettings userSettings, IObberioHttpClientFactory clientFactory)
    {
        this.userSettings = userSettings;
        this.clientFactory = clientFactory;
    }

    public async Task<string> Execute(string groupName, string description, List<GroupMember> members, string selectedGroupType)
    {
        var group = await SendGroupToServer(groupName, description, members, selectedGroupType).ConfigureAwait(false);
        return group.GroupId;
    }

    private async Task<CreateGroupResponse> SendGroupToServer(string groupName, string description, List<GroupMember> members, string selectedGroupType)
    {
        var currentUserId = userSettings.GetUserId();
        var membersList = members.Select(m =>
        {
            // The current user is always sent as admin, even when their own IsGroupAdmin flag is
            // false; everyone else is admin only when flagged. Example: the current user (flag
            // false), B (flag true) and C (flag false) are sent as GroupAdmin, GroupAdmin and
            // GroupMember.
            var role = m.UserId == currentUserId || m.IsGroupAdmin
                ? GroupRole.GroupAdmin
                : GroupRole.GroupMember;
            // Role travels as the enum member's name, such as "GroupAdmin", not as its number.
            return new
            {
                UserId = m.UserId,
                Role = role.ToString()
            };
        }).ToArray();

        var serializedGroup = JsonSerializer.Serialize(new
        {
            GroupName = groupName,
            Description = description,
            GroupType = "privateGroup",
            GroupRestrictionType = selectedGroupType,
            IsReadReceiptsEnabled = true,
            IsPublicGroup = false,
            IsMuted = false,
            Contacts = membersList
        });
        var requestBody = new StringContent(serializedGroup, Encoding.UTF8, "application/json");
        using (var response = await clientFactory.Create().PostAsync("/api/groups", requestBody).ConfigureAwait(false))
        {

            // A non-success status throws HttpRequestException before the body is read, so the
            // caller sees a failed create as an exception.
            response.EnsureSuccessStatusCode();
            var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            // An empty body returns null without calling the deserializer, which throws
            // JsonException on empty input.
            if (String.IsNullOrEmpty(content))
            {
                return null;
            }

            return JsonSerializer.Deserialize<CreateGroupResponse>(content, Serializer.Settings);
        }
    }

    class CreateGroupResponse
    {
        public string GroupId { get; set; }
        public DateTime CreatedDate { get; set; }
    }
}
