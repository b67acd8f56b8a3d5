/*
 * Builds one level of the market category tree from the MT5 client's symbol group names, which are
 * backslash-separated paths. Get emits cached categories for a parent first, then the freshly
 * computed list. The remote step blocks on a task that waits for the connection, strips the parent
 * prefix from each matching group name and keeps the first remaining segment, with its trailing
 * backslash, as the child id.
 */
using Akavache;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;
using Obberio.Execution.MT5.Services;
using Obberio.Infrastructure;
using System.Reactive.Concurrency;
using System.Reactive.Linq;

namespace Obberio.Execution.MT5.Queries;

internal class CategoryQuery : ICategoryQuery
{
    private readonly IBlobCache cache;
    private readonly ApiConnectionManager apiConnectionManager;
    private readonly IExecutionSettings executionSettings;

    public CategoryQuery(IBlobCache cache, ApiConnectionManager apiConnectionManager, IExecutionSettings executionSettings)
    {
        this.cache = cache;
        this.apiConnectionManager = apiConnectionManager;
        this.executionSettings = executionSettings;
    }

    public IObservable<IEnumerable<MarketCategoryModel>> Get(string parentId)
    {
        // An empty or whitespace parentId lists the top-level categories.
        var key = $"api/categories?parentId={parentId}";

        // Return the cached categories first, then fetch the latest ones from the API
        return cache.GetAndFetchLatest(key, () => Observable.Return(GetRemoteCategories(parentId), Scheduler.Default));
    }

    private IEnumerable<MarketCategoryModel> GetRemoteCategories(string parentId)
    {
        return Task.Run(async () =>
        {
            var client = apiConnectionManager.GetClient(false)!;

            await apiConnectionManager.WaitForConnection().ConfigureAwait(false);

            // Example with parentId "Forex\": the group "Forex\Majors\EUR\" becomes "Majors\EUR\",
            // giving Id "Majors\", and HasChildren is true because the first and last backslash
            // differ. A remainder with no backslash gets an empty Id and is skipped below.
            var symbols = client.Symbols.GroupNames
                .Where(x => string.IsNullOrWhiteSpace(parentId) || x.StartsWith(parentId))
                .Select(x => string.IsNullOrWhiteSpace(parentId) ? x : ReplaceFirst(x, parentId, string.Empty))
                .Select(x => new
                {
                    Id = x![..Math.Min(x!.IndexOf('\\') + 1, x!.Length)],
                    HasChildren = x?.IndexOf('\\') != x?.LastIndexOf('\\')
                })
                .ToArray();

            var categories = new List<MarketCategoryModel>(symbols.Length);
            var provider = executionSettings.GetExecutionProvider();

            foreach (var symbol in symbols)
            {
                if (!string.IsNullOrWhiteSpace(symbol!.Id))
                {
                    // The id rejoins the parent prefix, for example "Forex\" plus "Majors\" gives
                    // "Forex\Majors\", which can be passed back as the next parentId.
                    string? id = (parentId ?? string.Empty) + symbol.Id;
                    string? name = symbol?.Id?.Trim('\\').Split('\\').FirstOrDefault();
                    if (!string.IsNullOrWhiteSpace(name))
                    {
                        // Several groups share a first segment, so only the first one seen is
                        // kept, and its HasChildren value is the one used.
                        var category = categories.FirstOrDefault(x => x.MarketCategoryId == id);
                        if (category is null)
                        {
                            categories.Add(new MarketCategoryModel
                            {
                                ExecutionProvider = provider,
                                MarketCategoryId = id,
                                Name = name!,
                                HasChildren = symbol!.HasChildren
                            });
                        }
                    }
                }
            }
            return categories.OrderBy(c => c.Name).ToList();
        }).Result;
    }

    /// <summary>
    /// Removes only the first occurrence of search. IndexOf(string) compares using the current
    /// culture, and text comes back unchanged when search is not found.
    /// </summary>
    public string ReplaceFirst(string text, string search, string replace)
    {
        int pos = text.IndexOf(search);
        if (pos < 0)
        {
            return text;
        }
        return text[..pos] + replace + text[(pos + search.Length)..];
    }
}
