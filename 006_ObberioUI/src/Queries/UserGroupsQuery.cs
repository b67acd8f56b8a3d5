/*
 * Loads the groups a user belongs to from api/v2/users/{id}/groups. The URL is the cache key for
 * GetAndFetchLatest, so cached groups can arrive before the downloaded ones. The remote call
 * throws on a non-success status and deserializes an array of GroupItemModel with the shared
 * serializer settings.
 */
using Akavache;
using Obberio.Infrastructure.Services;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Obberio.UI.Models;

namespace Obberio.UI.Queries;

public class UserGroupsQuery : IUserGroupsQuery
{
    private readonly IObberioHttpClientFactory httpClientFactory;
    private readonly IObjectBlobCache cache;

    public UserGroupsQuery(IObberioHttpClientFactory httpClientFactory, IObjectBlobCache cache)
    {
        this.httpClientFactory = httpClientFactory;
        this.cache = cache;
    }
    
    /// <inheritdoc />
    public IObservable<IEnumerable<GroupItemModel>> Get(string userId)
    {
        var url = "api/v2/users/" + userId + "/groups";
        return cache.GetAndFetchLatest(url, async () =>
        {
           return await GetRemoteUserGroups(url).ConfigureAwait(false);
        });
    }

    private async Task<IEnumerable<GroupItemModel>> GetRemoteUserGroups(string url)
    {
        using var response = await httpClientFactory.Create().GetAsync(url).ConfigureAwait(false);
        response.EnsureSuccessStatusCode();
        var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
        // An array is deserialized and returned as an IEnumerable, so callers get the items in the
        // order the server sent them.
        return JsonSerializer.Deserialize<GroupItemModel[]>(content, Serializer.Settings); ;
    } 
}
