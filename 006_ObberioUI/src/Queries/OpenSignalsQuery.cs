/*
 * Loads open signals for the current user's execution account within a date range. Each result is
 * cached in Akavache under its request URL, so a stored result is emitted before the fresh one. A
 * 404 yields an empty array, and other failures throw.
 */
using Akavache;
using Microsoft.Extensions.Logging;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Services;
using Obberio.UI.Models;
using System.Net;
using System.Net.Http;
using System.Reactive.Linq;
using System.Text.Json;

namespace Obberio.UI.Queries;

public class OpenSignalsQuery : IOpenSignalsQuery
{
    readonly IObjectBlobCache cache;
    readonly IObberioHttpClientFactory httpClientFactory;
    readonly IUserSettings userSettings;
    readonly IExecutionSettings executionSettings;

    public OpenSignalsQuery(IObjectBlobCache cache, IObberioHttpClientFactory httpClientFactory,
        IUserSettings userSettings, IExecutionSettings executionSettings)
    {
        this.cache = cache;
        this.httpClientFactory = httpClientFactory;
        this.userSettings = userSettings;
        this.executionSettings = executionSettings;
    }

    public IObservable<IEnumerable<SignalModel>> Get(DateTime startTimestamp, DateTime endTimestamp)
    {
        // The u format writes the values as given and appends Z without converting, so callers
        // pass UTC times; each distinct range gives its own cache key.
        string uri =
            $"/api/users/{this.userSettings.GetUserId()}/executionaccounts/{this.executionSettings.GetExecutionAccountId()}/signals/open?startDate=" +
            $"{startTimestamp:u}&endDate={endTimestamp:u}";

        return this.cache.GetAndFetchLatest(uri, () => this.GetRemote(uri));
    }

    private async Task<IEnumerable<SignalModel>> GetRemote(string uri)
    {
        using HttpResponseMessage response = await this.httpClientFactory.Create().GetAsync(uri).ConfigureAwait(false);

        try
        {
            if(response.StatusCode == HttpStatusCode.NotFound)
                return Array.Empty<SignalModel>();

            response.EnsureSuccessStatusCode();

            // Deserialization here uses the default serializer options rather than the shared
            // Serializer.Settings used by the missed signals query.
            return JsonSerializer.Deserialize<SignalModel[]>(
                await response.Content.ReadAsStringAsync().ConfigureAwait(false));
        }
        finally
        {
            response?.Dispose();
        }
    }
}
