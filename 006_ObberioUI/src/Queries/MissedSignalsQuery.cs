/*
 * Loads the signals missed on the current user's execution account, keyed in the Akavache cache by
 * a URL built from the stored user id and execution account id. Cached results are emitted first,
 * then the result of a fresh HTTP call.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Reactive.Linq;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using Akavache;
using Obberio.UI.Models;
using System.Net.Http;
using Obberio.Infrastructure.Services;
using System.Net;
using Obberio.Infrastructure;

namespace Obberio.UI.Queries;

public class MissedSignalsQuery : IMissedSignalsQuery
{
    readonly IObjectBlobCache cache;
    readonly IObberioHttpClientFactory httpClientFactory;
    readonly IUserSettings userSettings;
    readonly IExecutionSettings executionSettings;

    public MissedSignalsQuery(IObjectBlobCache cache, IObberioHttpClientFactory httpClientFactory,
        IUserSettings userSettings, IExecutionSettings executionSettings)
    {
        this.cache = cache;
        this.httpClientFactory = httpClientFactory;
        this.userSettings = userSettings;
        this.executionSettings = executionSettings;
    }

    public IObservable<IEnumerable<MissedSignalModel>> Get()
    {
        // Both ids are read on every call, so switching user or account produces a different URL
        // and cache entry.
        string uri =
            $"/api/users/{this.userSettings.GetUserId()}/executionaccounts/{this.executionSettings.GetExecutionAccountId()}/signals/missed";
        
        return this.cache.GetAndFetchLatest(uri, () => this.GetRemote(uri));
    }

    private async Task<IEnumerable<MissedSignalModel>> GetRemote(string uri)
    {
        using HttpResponseMessage response = await this.httpClientFactory.Create().GetAsync(uri).ConfigureAwait(false);

        try
        {
            // A 404 is treated as having no missed signals, giving an empty sequence instead of an
            // error; any other non-success status throws on the next step.
            if(response.StatusCode == HttpStatusCode.NotFound)
                return Array.Empty<MissedSignalModel>();

            response.EnsureSuccessStatusCode();

            IEnumerable<MissedSignalModel>? signals = JsonSerializer.Deserialize<IEnumerable<MissedSignalModel>>(
                await response.Content.ReadAsStringAsync().ConfigureAwait(false),
                Serializer.Settings);

            return signals;
        }
        finally
        {
            response?.Dispose();
        }
    }
}
