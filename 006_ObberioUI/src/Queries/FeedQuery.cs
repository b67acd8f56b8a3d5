/*
 * Builds an OData-style query URL for one page of a user's feed and returns it through the
 * Akavache cache, which yields any page cached for that URL and then a freshly fetched one. The
 * URL is also the cache key, so each combination of user, timestamp, direction, page size and
 * event filter is cached separately.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reactive.Linq;
using System.Text.Json;
using Akavache;
using Microsoft.Extensions.Logging;
using Obberio.Domain.Enums;
using Obberio.Domain.Queries;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Services;
using Obberio.UI.Extensions;
using Obberio.UI.Models;
using Obberio.UI.Core.Queries;

namespace Obberio.UI.Queries;

public class FeedQuery : IFeedQuery
{
    const int CacheExpiryDays = 5;

    readonly IObjectBlobCache cache;
    readonly IObberioHttpClientFactory httpClientFactory;
    readonly IMarketMatchesQuery marketMatchesQuery;
    readonly IUserSettings userSettings;


    public FeedQuery(IObjectBlobCache cache, IObberioHttpClientFactory httpClientFactory,
        IMarketMatchesQuery marketMatchesQuery, IUserSettings userSettings)
    {
        this.cache = cache;
        this.httpClientFactory = httpClientFactory;
        this.marketMatchesQuery = marketMatchesQuery;
        this.userSettings = userSettings;
    }

    public IObservable<IEnumerable<FeedEventModel>> Get(string userId, DateTime? fromTimestamp = null,
        ScrollDirection direction = ScrollDirection.Down, int pageSize = 20, IEnumerable<EventDescription> filter = null)
    {
        // Without a timestamp the current UTC time is used, so the key then holds the moment of
        // the call and differs on each such call.
        string cacheKey = this.GetUri(userId, direction, fromTimestamp ?? DateTime.UtcNow, pageSize, filter?.ToArray());

        return this.cache.GetAndFetchLatest(cacheKey, () => this.GetRemote(cacheKey),
            expiresAt: new DateTimeOffset(DateTime.UtcNow.AddDays(CacheExpiryDays)));
    }

    private async Task<List<FeedEventModel>> GetRemote(string uri)
    {
        HttpResponseMessage response = await this.httpClientFactory.Create().GetAsync(uri).ConfigureAwait(false);

        try
        {
            // A non-success status throws, surfacing as an error on the observable.
            response.EnsureSuccessStatusCode();

            return JsonSerializer.Deserialize<List<FeedEventModel>>(
                    await response.Content.ReadAsStringAsync().ConfigureAwait(false))
                .MapToExecutionProvider(this.marketMatchesQuery)
                .ToList();
        }
        finally
        {
            response?.Dispose();
        }
    }

    private string GetUri(string userId, ScrollDirection direction, DateTime fromTimestamp, int pageSize,
        IEnumerable<EventDescription> eventFilter)
    {
        // Scrolling up asks for events after the timestamp in ascending order; scrolling down asks
        // for events before it, newest first.
        string FilterOperator = direction == ScrollDirection.Up ? "gt" : "lt";

        string filter = $"$filter=EventTimeUtc {FilterOperator} {fromTimestamp:o}";

        // The signed-in user's own feed gets no UserId clause; any other user's feed is narrowed
        // to that user's events.
        if (userId != this.userSettings.GetUserId())
            filter += $@" and UserId eq '{userId}'";

        string eventDescriptionsFilter = this.GetEventDescriptionFilter(eventFilter);

        if (!string.IsNullOrEmpty(eventDescriptionsFilter))
            filter += $" and {eventDescriptionsFilter}";

        string orderDirection = direction == ScrollDirection.Up ? "asc" : "desc";

        string uri = $"api/users/{userId}/feed?{filter}&$top={pageSize}&$orderby=EventTimeUtc {orderDirection}";

        return uri;
    }

    private string GetEventDescriptionFilter(IEnumerable<EventDescription> filter)
    {
        // For descriptions X and Y the result is (EventDescription eq 'X' or EventDescription eq
        // 'Y'); the parentheses keep the or-group from binding with the preceding and clauses.
        if (filter is null || !filter.Any())
            return string.Empty;

        string[] f = filter.Select(f => (string)$"EventDescription eq '{f}'").ToArray();

        return $"({string.Join(" or ", f)})";
    }
}
