/*
 * Runs discover keyword searches directly against the API with no caching, so every call makes a
 * network request. Responses are deserialized with DiscoverItemModelConverter and the app-wide
 * date handling, and a non-success status throws from EnsureSuccessStatusCode.
 */
using Newtonsoft.Json;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace Obberio.UI.Core.Queries
{
    public class DiscoverSearchQuery : IDiscoverSearchQuery
    {
        private readonly IObberioHttpClientFactory httpClientFactory;

        /// <summary>
        /// Created once per type and shared by all instances.
        /// </summary>
        private static JsonSerializerSettings serializerSettings = new JsonSerializerSettings()
        {
            DateFormatHandling = Serializer.Settings.DateFormatHandling,
            Converters = new[]
            {
                new DiscoverItemModelConverter(),
            }
        };

        public DiscoverSearchQuery(IObberioHttpClientFactory httpClientFactory)
        {
            this.httpClientFactory = httpClientFactory;
        }

        /// <summary>
        /// A null search term is sent as an empty keywords value; for example "gold etf" is sent as
        /// keywords=gold%20etf.
        /// </summary>
        public async Task<IEnumerable<DiscoverItemModel>> Get(string searchTerm)
        {
            // The search term is URL encoded, and brokerCode is always appended,
            // even when not white-label.
            var searchUri = $"api/discover/search?keywords={Uri.EscapeDataString(searchTerm ?? string.Empty)}&brokerCode={AppConfig.Settings.WhiteLabelBroker}";

            return await GetRemoteDiscoverFeedItems(searchUri);
        }

        private async Task<IEnumerable<DiscoverItemModel>> GetRemoteDiscoverFeedItems(string uri)
        {
            using (var response = await this.httpClientFactory.Create().GetAsync(uri).ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();

                var discoverItems = JsonConvert.DeserializeObject<DiscoverItemModel[]>(await response.Content.ReadAsStringAsync().ConfigureAwait(false), serializerSettings);

                // Returns a new array copied from the deserialized one.
                return discoverItems.ToArray();
            }
        }
    }
}
