/*
 * Loads a user's per-market trading stats, looked up either by user id or by user name, through
 * the blob cache keyed by the request URL. Both lookups share one fetch method, which checks the
 * status and deserializes a JSON array using the shared serializer settings.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Obberio.Domain;
using Obberio.Domain.Rpc;
using Akavache;
using System.Reactive.Linq;

namespace Obberio.UI.Core.Queries
{
	public class MarketsTradedHistoryQuery : IMarketsTradedHistoryQuery
	{
		private readonly IObjectBlobCache cache;
		private readonly IObberioHttpClientFactory httpClientFactory;

		public MarketsTradedHistoryQuery(IObjectBlobCache cache,
		                                 IObberioHttpClientFactory httpClientFactory)
		{
			this.cache = cache;
			this.httpClientFactory = httpClientFactory;
		}

		public IObservable<IEnumerable<MarketTradedModel>> GetByUserId(string userId)
		{
			var url = $"api/users/{userId}/profile/stats/markets";

			// Because the key is the URL, stats fetched by id and by name for the same user are
			// cached as separate entries.
			return cache.GetAndFetchLatest(url,
			                               () => GetRemoteStats(url));			   
		}

		public IObservable<IEnumerable<MarketTradedModel>> GetByUserName(string userName)
		{
			var url = $"api/users/stats/markets?&username={userName}";

			return cache.GetAndFetchLatest(url,
			                               () => GetRemoteStats(url));			   
		}

		private async Task<IEnumerable<MarketTradedModel>> GetRemoteStats(string url)
		{
			var response = await httpClientFactory.Create().GetAsync(url).ConfigureAwait(false);

			using (response)
			{
				response.EnsureSuccessStatusCode();
			
				return JsonConvert.DeserializeObject<MarketTradedModel[]>(
					await response.Content.ReadAsStringAsync().ConfigureAwait(false),
					Serializer.Settings);
			}
		}
	}
}
