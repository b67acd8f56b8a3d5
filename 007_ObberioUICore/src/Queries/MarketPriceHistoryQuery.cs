/*
 * Fetches a market's price chart from the chart endpoint at a given scale in minutes, always
 * asking for 1000 points, as a list of items that each hold high, low, open and close prices with
 * a timestamp.
 */
using Obberio.Domain.Rpc;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Obberio.UI.Core.Queries
{
    public class MarketPriceHistoryQuery : IMarketPriceHistoryQuery
    {
        readonly IObberioHttpClientFactory _httpClientFactory;

        public MarketPriceHistoryQuery(IObberioHttpClientFactory httpClientFactory)
        {
            _httpClientFactory = httpClientFactory;
        }
        public async Task<List<MarketPriceItem>> Get(string marketName, int scaleInMins)
        {
            // Invariant culture keeps the number in plain digits, so 15 becomes "15" whatever the
            // device culture.
            var scale = scaleInMins.ToString("D", CultureInfo.InvariantCulture);
            using (var response = await _httpClientFactory
                .Create()
                .GetAsync($"/api/chart/?marketName={Uri.EscapeDataString(marketName)}&scale={scale}&numPoints=1000")
                .ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();

                var content = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<List<MarketPriceItem>>(content, Serializer.Settings);
            }
        }

        public class MarketPriceItem
        {
            public double High { get; set; }
            public double Low { get; set; }
            public double Open { get; set; }
            public double Close { get; set; }
            public DateTime Timestamp { get; set; }
            public override string ToString()
            {
                return $"[High={High}, Low={Low}, Open={Open}, Close={Close}, Timestamp={Timestamp}]";
            }
        }
    }
}
