/*
 * Loads a single group by id through the cache with GetAndFetchLatest, so a stored group can be
 * emitted before the server copy. GetGroupFromServer only awaits GetRemoteGroup. GetRemoteGroup
 * requests /api/groups/{id}, throws on a non-success status and deserializes with the shared
 * Serializer.Settings.
 */
using Akavache;
using Obberio.Domain.DomainEntities;
using Obberio.Infrastructure.Services;
using System.Text.Json;
using Obberio.UI.Models;

namespace Obberio.UI.Queries;

public class GroupQuery : IGroupQuery
{
    private readonly IObberioHttpClientFactory httpClientFactory;
    private readonly IObjectBlobCache cache;

    public GroupQuery(IObberioHttpClientFactory httpClientFactory, IObjectBlobCache cache)
    {
        this.httpClientFactory = httpClientFactory;
        this.cache = cache;
    }
   

    /// <inheritdoc />
    public IObservable<Group> GetByGroupId(string groupId)
    {
        // The cache key is "group/" plus the id rather than the request path, so the entry for id
        // 42 is stored as group/42.
        return cache.GetAndFetchLatest("group/" + groupId, () => GetGroupFromServer(groupId));
    }
    
    private async Task<Group> GetGroupFromServer(string groupId)
    {
        return await GetRemoteGroup(groupId).ConfigureAwait(false);
    } 

    private async Task<Group> GetRemoteGroup(string groupId)
    {
        using var response = await httpClientFactory.Create().GetAsync($"/api/groups/{groupId}").ConfigureAwait(false);
        response.EnsureSuccessStatusCode();
        var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
        return JsonSerializer.Deserialize<Group>(content, Serializer.Settings);
    }
}
