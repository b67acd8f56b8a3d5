/*
 * Reads the discover feed from the server: Get() returns the grouped sections and Get(itemType)
 * the items of one section. Both build a URI carrying the white-label broker and, when set, the
 * execution server, then use it as a one-minute cache key, so a change in either setting gives a
 * separate entry. Grouped results are kept only for sections named in the app settings and are
 * ordered as listed there. CustomJsonStringEnumConverter reads a DiscoverItemType from JSON text,
 * mapping null or unknown names to Unsupported.
 */
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Akavache;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Services;
using Obberio.UI.Models;

namespace Obberio.UI.Queries;

public class DiscoverQuery : IDiscoverQuery
{
    private readonly ICopyTradeHttpClientFactory copyTradeHttpClientFactory;
    private readonly IObjectBlobCache cache;
    private readonly IExecutionSettings executionSettings;
    private const int CACHE_EXPIRY_MINUTES = 1;

    public DiscoverQuery(ICopyTradeHttpClientFactory copyTradeHttpClientFactory, IObjectBlobCache cache, IUserSettings userSettings, IExecutionSettings executionSettings)
    {
        this.copyTradeHttpClientFactory = copyTradeHttpClientFactory;
        this.cache = cache;
        this.executionSettings = executionSettings;
    }

    public IObservable<IEnumerable<GroupedDiscoverItemModel>?> Get()
    {
        var uri = $"api/discover?wl={AppConfig.Settings.WhiteLabelBroker}";
        var executionProvider = executionSettings.GetExecutionProvider();
        if (!string.IsNullOrWhiteSpace(executionProvider))
        {
            uri += $"&server={executionProvider}";
        }

        var expiry = DateTimeOffset.UtcNow.AddMinutes(CACHE_EXPIRY_MINUTES);

        return cache
            .GetOrFetchObject(uri, async () => await GetRemoteDiscoverFeedItems(uri), expiry);
    }

    private async Task<IEnumerable<GroupedDiscoverItemModel>> GetRemoteDiscoverFeedItems(string uri)
    {
        using var response = await copyTradeHttpClientFactory.Create().GetAsync(uri).ConfigureAwait(false);

        // A non-success status throws here, so the failure reaches the subscriber instead of a
        // value being cached.
        response.EnsureSuccessStatusCode();

        var items = await response.Content.ReadFromJsonAsync<GroupedDiscoverItemModel[]>().ConfigureAwait(false);

        var availableDiscoverItems = GetAvailableDiscoverItems();

        // Example: with sections configured as [B, A], groups of type A and B are kept with B
        // first and any other type is dropped; with no sections configured the result is empty.
        var sortedItems = items!
            .Where(g => availableDiscoverItems.Contains(g.ItemType))
            .OrderBy(g => availableDiscoverItems.IndexOf(g.ItemType))
            .ToArray();

        return sortedItems;
    }

    public IObservable<IEnumerable<DiscoverItemModel>?> Get(DiscoverItemType itemType)
    {
        var uri = $"api/discover/{itemType}?wl={AppConfig.Settings.WhiteLabelBroker}";
        var executionProvider = executionSettings.GetExecutionProvider();
        if (!string.IsNullOrWhiteSpace(executionProvider))
        {
            uri += $"&server={executionProvider}";
        }

        var expiry = new DateTimeOffset(DateTime.UtcNow.AddMinutes(CACHE_EXPIRY_MINUTES));

        return cache
            .GetOrFetchObject(uri, async () => await GetRemoteDiscoverFeedListItems(uri), expiry);
    }

    private async Task<IEnumerable<DiscoverItemModel>> GetRemoteDiscoverFeedListItems(string uri)
    {
        using var response = await copyTradeHttpClientFactory.Create().GetAsync(uri).ConfigureAwait(false);

        response.EnsureSuccessStatusCode();

        // Unlike the grouped read, this one deserializes with the shared Serializer.Settings
        // options.
        var items = await response.Content.ReadFromJsonAsync<DiscoverItemModel[]>(Serializer.Settings).ConfigureAwait(false);

        return items!;
    }

    /// <summary>
    /// Turns the configured section names into enum values in config order; names that
    /// Enum.TryParse cannot match, including ones that differ only in case, are skipped.
    /// </summary>
    private static IList<DiscoverItemType> GetAvailableDiscoverItems()
    {
        var items = new List<DiscoverItemType>();

        if (AppConfig.Settings.AvailableDiscoverSections == null ||
            !AppConfig.Settings.AvailableDiscoverSections.Any())
        {
            return items;
        }

        foreach (var availableSection in AppConfig.Settings.AvailableDiscoverSections)
        {
            if (Enum.TryParse<DiscoverItemType>(availableSection, out var itemType))
            {
                items.Add(itemType);
            }
        }

        return items;
    }
}

public class CustomJsonStringEnumConverter : JsonConverter<DiscoverItemType>
{
    public override DiscoverItemType Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        if (reader.TokenType != JsonTokenType.Null)
        {
            var enumString = reader.GetString();
            // Unknown strings map to Unsupported instead of failing the whole deserialization,
            // though a numeric string also parses, even to a value the enum does not name.
            return Enum.TryParse<DiscoverItemType>(enumString, out var discoverItemType) ? discoverItemType : DiscoverItemType.Unsupported;
        }
        else
        {
            return DiscoverItemType.Unsupported;
        }
    }

    public override void Write(Utf8JsonWriter writer, DiscoverItemType value, JsonSerializerOptions options)
    {
        // Writes the member name, so any named value reads back unchanged through Read.
        writer.WriteStringValue(value.ToString());
    }
}
