/*
 * Reads a user's follower and following lists from two profile endpoints through the Akavache
 * cache, which yields any cached list for the URL first and then the freshly fetched one. Both
 * paths share one fetch method that throws on a non-success status and deserializes the body into
 * the nested User type with the shared serializer settings.
 */
using Akavache;
using Microsoft.Extensions.Logging;
using Obberio.Infrastructure.Services;
using Obberio.UI.Extensions;
using System.Net.Http;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Text.Json;
using Obberio.UI.Core.Queries;

namespace Obberio.UI.Queries;

public class FollowsQuery : IFollowsQuery
{
    readonly IObjectBlobCache _cache;
    readonly IObberioHttpClientFactory _httpClientFactory;

    public FollowsQuery(IObjectBlobCache cache, IObberioHttpClientFactory httpClientFactory)
    {
        _cache = cache;
        _httpClientFactory = httpClientFactory;
    }

    public IObservable<List<User>> GetFollowers(string userId)
    {
        string url = $"api/users/{userId}/profile/followers";
        return _cache.GetAndFetchLatest(url, () => this.GetRemoteUsers(url));
    }

    public IObservable<List<User>> GetFollowing(string userId)
    {
        string url = $"api/users/{userId}/profile/follows";
        return _cache.GetAndFetchLatest(url, () => this.GetRemoteUsers(url));
    }

    private async Task<List<User>> GetRemoteUsers(string url)
    {
        // The using declaration disposes the response when the method returns or throws.
        using var response = await _httpClientFactory.Create().GetAsync(url).ConfigureAwait(false);
        response.EnsureSuccessStatusCode();

        var users = JsonSerializer.Deserialize<List<User>>(
            await response.Content.ReadAsStringAsync().ConfigureAwait(false),
            Serializer.Settings);

        return users;
    }

    public class User
    {
        public string? UserId { get; set; }
        public string? FirstName { get; set; }
        public string? LastName { get; set; }
        /// <summary>
        /// Trimming drops the separating space when one name is missing, and gives an empty string
        /// when both are null or empty.
        /// </summary>
        public string FullName => $"{this.FirstName} {this.LastName}".Trim();
        public bool IsCurrentUserFollowing { get; set; }
        public bool IsDemo { get; set; }
        public bool IsMentor { get; set; }
        public bool IsFollowing { get; set; }
        public DateTime? LastPictureUploaded { get; set; }
    }
}
