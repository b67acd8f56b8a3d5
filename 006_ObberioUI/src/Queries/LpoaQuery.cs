/*
 * Fetches the current user's profile status and signing address from the server as a one-shot
 * observable, with no local caching. Get builds the user-specific path and wraps GetRemote's task,
 * so a non-success HTTP status reaches subscribers as an error on the observable.
 */
using System.Net.Http.Json;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Text.Json;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Services;

namespace Obberio.UI.Queries;

public class LpoaQuery(IObberioHttpClientFactory httpClientFactory, IUserSettings userSettings)
    : ILpoaQuery
{
    public IObservable<(string Status, Uri SigningUri)> Get()
    {
        var userId = userSettings.GetUserId();
        var uri = $"/api/users/{userId}/profile/lpoa2";

        return GetRemote(uri).ToObservable();
    }

    private async Task<(string Status, Uri SigningUri)> GetRemote(string uri)
    {
        using var response = await httpClientFactory
            .Create()
            .GetAsync(uri)
            .ConfigureAwait(false);

        response.EnsureSuccessStatusCode();

        var result = JsonSerializer.Deserialize<Dto>(
            await response.Content.ReadAsStringAsync().ConfigureAwait(false),
            Serializer.Settings);

        // A body that deserializes to null yields a tuple of two nulls rather than an error.
        return (result?.Status, result?.SigningUri);
    }

    private class Dto
    {
        public string? Status { get; set; }
        public Uri? SigningUri { get; set; }
    }
}
