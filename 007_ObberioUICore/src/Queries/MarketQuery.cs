/*
 * Fetches market details for an external id and execution provider through the blob cache, which
 * can emit a stored copy before a fresh HTTP result. The fetched JSON is parsed into a private
 * transfer type and then copied into the domain detail model.
 */
using System;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;
using Obberio.Domain.Rpc;
using Newtonsoft.Json;
using Akavache;
using System.Reactive.Linq;

namespace Obberio.UI.Core.Queries
{
	public class MarketQuery: IMarketQuery
	{
		private const string baseUrl = "api/markets/";
		private readonly IObjectBlobCache cache;
		private readonly IObberioHttpClientFactory client;

		public MarketQuery(IObjectBlobCache cache, IObberioHttpClientFactory client)
		{
			this.cache = cache;
			this.client = client;
		}

		public IObservable<MarketDetailModel> Get(string externalId, string executionProvider)
		{
			// The whole URL is the cache key, so each id and provider pair is cached separately;
			// for example, "ABC" and "X" give "api/markets/ABC?executionProvider=X".
			var url = baseUrl + externalId + "?executionProvider=" + executionProvider;

			// GetAndFetchLatest emits the cached value first if one exists, then the fetched
			// value, which it also stores, so subscribers may receive two results.
			return cache.GetAndFetchLatest(url,
			                               async () => await GetRemote(url));
		}

		private async Task<MarketDetailModel> GetRemote(string targetUrl)
		{
			var response = await client.Create().GetAsync(targetUrl).ConfigureAwait(false);
			
			using (response)
			{
				// A non-success status throws here, so subscribers get the error rather than a
				// mapped model.
				response.EnsureSuccessStatusCode();

				var result = JsonConvert.DeserializeObject<MarketDto>(await response.Content.ReadAsStringAsync());

				return MapDetail(result);
			}
		}

		private MarketDetailModel MapDetail(MarketDto market)
		{
			var domain = new MarketDetailModel();

			domain.MarketId = market.MarketId;
			domain.QuantityConversionFactor = market.QuantityConversionFactor;
			domain.BetPer = market.BetPer;
			domain.Name = market.Name;
			domain.IsMarket24H = market.Is24H;
			return domain;
		}

		internal class MarketDto
		{
			public string MarketId { get; set; }
			public string Name { get; set; }
			public decimal? QuantityConversionFactor { get; set; }
			public decimal BetPer { get; set; }
			public bool Is24H { get; set; }
		}
	}
}
