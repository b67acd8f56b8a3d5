/*
 * Requests one page of group chat messages before or after a timestamp, using an OData-style query
 * string that also serves as the cache key. GetOrFetchObject returns a stored page when the URL
 * matches exactly and calls GetRemote only on a miss. A repeated request with the same group,
 * timestamp, direction and page size is therefore answered from the cache.
 */
using System.Text.Json;
using Akavache;
using Obberio.Domain.Enums;
using Obberio.Infrastructure.Logging;
using Obberio.Infrastructure.Services;
using Obberio.UI.Models;

namespace Obberio.UI.Queries;

public class GroupChatMessagesQuery: IGroupChatMessagesQuery
{
    private readonly IBlobCache cache;
    private readonly IObberioHttpClientFactory obberioHttpClientFactory;

    private readonly IDebugLogger debugLogger;

    public GroupChatMessagesQuery(IBlobCache cache,
        IObberioHttpClientFactory obberioHttpClientFactory, 
        IDebugLogger debugLogger
    )
    {
        this.cache = cache;
        this.obberioHttpClientFactory = obberioHttpClientFactory;
         this.debugLogger = debugLogger;
    }
 
    public IObservable<IEnumerable<FeedEventModel>> GetByGroupId(string groupId, DateTime fromTimestamp, ScrollDirection direction, int pageSize)
    {
        // Scrolling up asks for older messages, newest first (lt with desc). Scrolling down asks
        // for newer messages, oldest first (gt with asc).
        string dir = direction == ScrollDirection.Up ? "lt" : "gt";
        string order = direction == ScrollDirection.Up ? "desc" : "asc";
        // The "o" round-trip format keeps sub-second precision, so two nearby timestamps produce
        // different URLs and separate cache entries.
        var url = $"api/groups/{groupId}/messages?$filter=EventTimeUtc {dir} {fromTimestamp:o}&$top={pageSize}&$orderby=EventTimeUtc {order}";
        return cache.GetOrFetchObject(url, ()=>
        { 
            return GetRemote(url);
        });
    }
 
    private async Task<IEnumerable<FeedEventModel>> GetRemote(string url)
    {
        using var response = await obberioHttpClientFactory.Create().GetAsync(url);
        response.EnsureSuccessStatusCode();
        var content = await response.Content.ReadAsStringAsync();
        return JsonSerializer.Deserialize<IEnumerable<FeedEventModel>>(content);
    }
}
