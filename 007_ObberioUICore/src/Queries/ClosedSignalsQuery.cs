/*
 * Loads the closed signals for the current user and execution account over a time range. It splits
 * the range into 30-day chunks, requests each chunk from the HTTP API and concatenates the
 * results. Get calls GetGroups to build the chunks and starts one request per chunk at once,
 * either through the blob cache or straight from GetRemote. It then wraps the combined wait in an
 * observable. GetRemote treats a missing resource as having no signals.
 */
using Akavache;
using Newtonsoft.Json;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Services;
using Obberio.UI.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reactive.Linq;
using System.Threading.Tasks;
using static System.Reactive.Threading.Tasks.TaskObservableExtensions;

namespace Obberio.UI.Core.Queries
{
    public class ClosedSignalsQuery : IClosedSignalsQuery
    {
        private readonly IObjectBlobCache cache;
        private readonly IObberioHttpClientFactory httpClientFactory;
        private readonly IUserSettings userSettings;
        private readonly IExecutionSettings executionSettings;

        public ClosedSignalsQuery(IObjectBlobCache cache, IObberioHttpClientFactory httpClientFactory, IUserSettings userSettings, IExecutionSettings executionSettings)
        {
            this.cache = cache;
            this.httpClientFactory = httpClientFactory;
            this.userSettings = userSettings;
            this.executionSettings = executionSettings;
        }
        public IObservable<IEnumerable<SignalModel>> Get(DateTime startTimestamp, DateTime endTimestamp)
        {
            var groups = GetGroups(startTimestamp, endTimestamp);
            var tasks = groups.Select(g =>
            {
                // The final chunk ends exactly at endTimestamp, so its end is pushed one day
                // further: if endTimestamp falls on day D, the request carries endDate D+1, while
                // earlier chunks keep their own end. As a result, a range ending yesterday gets
                // groupEnd today and skips the cache.
                var groupEnd = g.Item2 < endTimestamp ? g.Item2 : endTimestamp.AddDays(1);
                var uri = $"/api/users/{userSettings.GetUserId()}/executionaccounts/{executionSettings.GetExecutionAccountId()}/signals/closed?startDate={g.Item1:yyyy-MM-dd}&endDate={groupEnd:yyyy-MM-dd}";
                // The URI, including user and account ids, is the cache key, so each chunk is
                // cached on its own, except a chunk reaching today or later, which is always
                // fetched. ToTask subscribes at once, so fetching starts when Get is called.
                if (groupEnd.Date >= DateTime.Today)
                {
                    return GetRemote(uri);
                }
                return cache.GetOrFetchObject(uri,()=> GetRemote(uri)).ToTask();
            }).ToArray();

                // Task.WhenAll faults if any chunk request fails. Otherwise the results are
                // concatenated in chunk order, and zero chunks give an empty array.
                return Observable.FromAsync(async () => (await Task.WhenAll(tasks).ConfigureAwait(false)).SelectMany(i => i).ToArray());

        }

        private IEnumerable<(DateTime, DateTime)> GetGroups(DateTime startTimestamp, DateTime endTimestamp)
        {
            var length = endTimestamp.Subtract(startTimestamp);

            var groups = new List<(DateTime, DateTime)>(Convert.ToInt32(Math.Ceiling(length.TotalDays / 30)));

            // Chunks share their boundaries: a 45-day range yields (start, start+30) and
            // (start+30, end). When startTimestamp is not before endTimestamp, no chunk is
            // produced.
            for (var i = startTimestamp;i< endTimestamp; i = i.AddDays(30))
            {
                var plus30Days = i.AddDays(30);
                if(plus30Days > endTimestamp)
                {
                    groups.Add((i,endTimestamp));
                    break;
                }
                groups.Add((i, plus30Days));
            }

            return groups;
        }

        private async Task<IEnumerable<SignalModel>> GetRemote(string uri)
        {

            using var response = await httpClientFactory.Create().GetAsync(uri).ConfigureAwait(false);
            // A 404 counts as no signals for that chunk, while any other non-success status throws
            // from EnsureSuccessStatusCode.
            if (response.StatusCode == HttpStatusCode.NotFound)
            {
                return Array.Empty<SignalModel>();
            }
            response.EnsureSuccessStatusCode();
            var value = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

            return JsonConvert.DeserializeObject<IEnumerable<SignalModel>>(value, Serializer.Settings);
        }
    }
}
