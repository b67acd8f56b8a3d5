/*
 * Loads the discover feed and single discover sections from the API, caching each response under
 * its request URI for one minute with GetOrFetchObject. Item JSON is read with
 * DiscoverItemModelConverter in a shared serializer setting. The full feed is then narrowed to the
 * section types named in AppConfig.Settings.AvailableDiscoverSections, while a single-section
 * request is returned unfiltered. A string enum converter defined here turns unknown
 * DiscoverItemType names into Unsupported.
 */
using Akavache;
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
    public class DiscoverItemsFeedQuery : IDiscoverItemsFeedQuery
    {
        /// <summary>
        /// Absolute lifetime of a cached response; after it passes, the next call fetches again.
        /// </summary>
        private const int CACHE_EXPIRY_MINUTES = 1;
        private readonly IObberioHttpClientFactory httpClientFactory;
        private readonly IObjectBlobCache cache;

        /// <summary>
        /// Keeps the app-wide date handling but sets DiscoverItemModelConverter as the only
        /// converter; built once and shared by every instance.
        /// </summary>
        private static JsonSerializerSettings _serializerSettings = new JsonSerializerSettings()
        {
            DateFormatHandling = Serializer.Settings.DateFormatHandling,
            Converters = new[]
            {
                new DiscoverItemModelConverter(),
            }
        };

        public DiscoverItemsFeedQuery(IObberioHttpClientFactory httpClientFactory, IObjectBlobCache cache)
        {
            this.httpClientFactory = httpClientFactory;
            this.cache = cache;
        }

        public IObservable<IEnumerable<GroupedDiscoverItemModel>> Get()
        {
            var uri = $"api/discover";

            // The broker code becomes part of the URI and therefore of the cache key, so
            // white-label and regular feeds are stored as separate entries.
            if (AppConfig.Settings.IsWhiteLabel)
            {
                uri += $"?brokerCode={ AppConfig.Settings.WhiteLabelBroker }";
            }

            var cacheExpiry = DateTimeOffset.UtcNow.AddMinutes(CACHE_EXPIRY_MINUTES);

            // GetOrFetchObject returns the stored feed while it is unexpired and only otherwise
            // calls the API, so repeated calls within the minute reuse it.
            return cache.GetOrFetchObject(uri, async () => await GetRemoteDiscoverFeedItems(uri), cacheExpiry);
        }

        private async Task<IEnumerable<GroupedDiscoverItemModel>> GetRemoteDiscoverFeedItems(string uri)
        {
            using (var response = await this.httpClientFactory.Create().GetAsync(uri).ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();

                var groupedDiscoverItemModels = JsonConvert.DeserializeObject<GroupedDiscoverItemModel[]>(await response.Content.ReadAsStringAsync().ConfigureAwait(false), _serializerSettings);

                var availableDiscoverItems = GetAvailableDiscoverItems();

                // A null or empty AvailableDiscoverSections gives an empty allow-list, so every
                // group is dropped and the feed is empty; if only one configured name parses, only
                // groups of that type remain.
                return groupedDiscoverItemModels.Where(g => availableDiscoverItems.Contains(g.ItemType)).ToArray();
            }
        }

        public IObservable<GroupedDiscoverItemModel> Get(DiscoverItemType itemType)
        {
            var uri = string.Format("api/discover/{0}", itemType);

            if (AppConfig.Settings.IsWhiteLabel)
            {
                uri += $"?brokerCode={ AppConfig.Settings.WhiteLabelBroker }";
            }

            var cacheExpiry = new DateTimeOffset(DateTime.UtcNow.AddMinutes(CACHE_EXPIRY_MINUTES));

            return cache.GetOrFetchObject(uri, async () => await GetRemoteDiscoverFeedListItems(uri), cacheExpiry);
        }

        private async Task<GroupedDiscoverItemModel> GetRemoteDiscoverFeedListItems(string uri)
        {
            using (var response = await this.httpClientFactory.Create().GetAsync(uri).ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();

                return JsonConvert.DeserializeObject<GroupedDiscoverItemModel>(await response.Content.ReadAsStringAsync().ConfigureAwait(false), _serializerSettings);
            }
        }

        private ICollection<DiscoverItemType> GetAvailableDiscoverItems()
        {
            var availableDiscoverItems = new List<DiscoverItemType>();

            if (AppConfig.Settings.AvailableDiscoverSections == null || !AppConfig.Settings.AvailableDiscoverSections.Any())
            {
                return availableDiscoverItems;
            }

            foreach (var item in AppConfig.Settings.AvailableDiscoverSections)
            {
                // Names that do not parse as a DiscoverItemType member are skipped without error.
                if (Enum.TryParse<DiscoverItemType>(item, out var discoverItemType))
                {
                    availableDiscoverItems.Add(discoverItemType);
                }
            }

            return availableDiscoverItems;
        }
    }

    /// <summary>
    /// Reads a DiscoverItemType from JSON, mapping any unrecognised name to Unsupported so an
    /// unexpected value does not fail deserialization; a JSON null gives null. Only reading is
    /// overridden, so writing stays with the base converter.
    /// </summary>
    public class CustomStringEnumConverter : Newtonsoft.Json.Converters.StringEnumConverter
    {
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType != Newtonsoft.Json.JsonToken.Null)
            {
                if (Enum.TryParse<DiscoverItemType>(reader.Value.ToString(), out var discoverItemType))
                {
                    return discoverItemType;
                }

                return DiscoverItemType.Unsupported;
            }
            return null;
        }
    }
}
