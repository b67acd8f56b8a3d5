/*
 * Saves group edits and the current user's mute setting. The group is loaded first to read the
 * current user's role. Name, description, picture flag and restriction type are sent only when
 * that role is GroupAdmin, while the mute setting is sent on every call. After an admin update the
 * cached group entry is invalidated, and at the end the group query is awaited until it completes.
 */
using System.Net.Http;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using Akavache;
using Obberio.Domain.Enums;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Extensions;
using Obberio.Infrastructure.Services;
using Obberio.UI.Queries;

namespace Obberio.UI.Commands;

public class UpdateGroupCommand : IUpdateGroupCommand
{
    private readonly IGroupQuery groupQuery;
    private readonly IObberioHttpClientFactory clientFactory;
    private readonly IUserSettings userSettings;
    private readonly IObjectBlobCache cache;
    public UpdateGroupCommand(IGroupQuery groupQuery, IObberioHttpClientFactory clientFactory, IUserSettings userSettings, IObjectBlobCache cache)
    {
        this.groupQuery = groupQuery;
        this.clientFactory = clientFactory;
        this.userSettings = userSettings;
        this.cache = cache;
    }

    public async Task Execute(string groupId, string groupName, string description, bool isMuted, bool hasNewPicture, string selectedGroupRestrictionType)
    {
        // FirstAsync takes only the first group emitted, which is enough to read roles. It fails
        // with InvalidOperationException if the query emits nothing.
        var group = await groupQuery.GetByGroupId(groupId).FirstAsync().ToTask().ConfigureAwait(false);
        string currentUserId = userSettings.GetUserId();

        // Send group to server
        if (group!.Contacts.FirstOrDefault(c => c.UserId == currentUserId)!.Role == GroupRole.GroupAdmin)
        {
            // Runs only for a GroupAdmin. For other members the group edits are dropped without
            // any error, and only the mute setting below is sent.
            await SendGroupToServer(groupId,
                groupName: groupName,
                description: description,
                hasNewPicture: hasNewPicture,
                selectedGroupRestrictionType: selectedGroupRestrictionType).ConfigureAwait(false);
        }

        // Sent for every caller, admin or not, because the setting lives on the member's own path.
        await SendGroupMemberToServer(groupId, currentUserId, isMuted).ConfigureAwait(false);
        // Reached only after every request above has succeeded, since each one throws on a
        // non-success status.
        await groupQuery.GetByGroupId(groupId).ToTask().ConfigureAwait(false);
    }


    private async Task SendGroupMemberToServer(string groupId, string userId, bool isMuted)
    {
        using var requestBody = new
        {
            NotificationsEnabled = !isMuted
        }.ToJsonStringContent();
        
        using var response = await clientFactory.Create().PutAsync($"/api/groups/{groupId}/members/{userId}", requestBody).ConfigureAwait(false);

        response.EnsureSuccessStatusCode();
    }

    private async Task SendGroupToServer(string groupId, string groupName, string description, bool hasNewPicture, string selectedGroupRestrictionType )
    {
        using var requestBody = new
        {
            GroupId = groupId,
            GroupName = groupName,
            Description = description,
            GroupType = "privateGroup",
            GroupRestrictionType = selectedGroupRestrictionType,
            HasNewPicture = hasNewPicture,
            IsPublicGroup = false
        }.ToJsonStringContent();
        using var response = await clientFactory.Create().PutAsync($"/api/groups/{groupId}", requestBody).ConfigureAwait(false);

        response.EnsureSuccessStatusCode();
        // Removes the cached entry under "group/{groupId}" only after the PUT succeeds, so the
        // cache keeps its old entry when the update fails.
        await cache.Invalidate($"group/{groupId}").ToTask().ConfigureAwait(false);
    }
}
