/*
 * Returns the tradable markets found under one symbol-group prefix, served through Akavache so a
 * cached list can be emitted before a freshly fetched one. The remote fetch waits for the shared
 * quote connection and lists the group names that begin with the prefix. It then strips the prefix
 * and keeps only groups in full trade mode.
 */
namespace Obberio.Execution.MT5.Queries;

using Akavache;
using mtapi.mt5;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;
using Obberio.Execution.MT5.Extensions;
using Obberio.Execution.MT5.Services;
using Obberio.Infrastructure;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;

internal class MarketCategoryQuery : IMarketCategoryQuery
{
    private readonly IBlobCache cache;
    private readonly ApiConnectionManager quoteConnectionManager;
    private readonly IExecutionSettings executionSettings;

    public MarketCategoryQuery(IBlobCache cache, ApiConnectionManager quoteConnectionManager, IExecutionSettings executionSettings)
    {
        this.cache = cache;
        this.quoteConnectionManager = quoteConnectionManager;
        this.executionSettings = executionSettings;
    }

    /// <summary>
    /// The cache key includes the execution provider, so providers never share entries; the remote
    /// list is built as soon as the fetch function is invoked, and only its emission goes to the
    /// default scheduler.
    /// </summary>
    public IObservable<IEnumerable<MarketModel>> GetByExternalId(string externalId)
        => this.cache.GetAndFetchLatest(
            $"api/categories/{externalId}?executionProvider={this.executionSettings.GetExecutionProvider()}",
            () => Observable.Return(this.GetRemoteMarketCategories(externalId), Scheduler.Default));

    /// <summary>
    /// Blocks the calling thread on .Result until the async work finishes, so the synchronous fetch
    /// delegate can hand back a finished list.
    /// </summary>
    private IEnumerable<MarketModel> GetRemoteMarketCategories(string externalId)
        => Task.Run(
            async () =>
            {
                var client = this.quoteConnectionManager.GetClient(false);
                await this.quoteConnectionManager.WaitForConnection().ConfigureAwait(continueOnCapturedContext: false);

                // Replace removes every occurrence of the prefix, not only the leading one; for
                // the prefix "Forex\" the group "Forex\Majors" becomes "Majors", which then serves
                // as both the lookup key and the MarketId.
                var groupNames = client.Symbols
                    .GroupNames
                    .Where(x => x.StartsWith(externalId))
                    .Select(g => g.Replace(externalId, string.Empty))
                    .ToList();

                var result = new List<MarketModel>(groupNames.Count);
                var executionProvider = this.executionSettings.GetExecutionProvider();
                foreach (var g in groupNames)
                {
                    var group = client.Symbols.GetGroup(g);
                    // Groups not in FULL trade mode are dropped, so the result can be shorter than
                    // groupNames and its preset capacity.
                    if (group.TradeMode == TradeMode.FULL)
                    {
                        var info = client.Symbols.GetInfo(g);
                        result.Add(new MarketModel
                        {
                            ExecutionProvider = executionProvider,
                            MarketId = g,
                            Name = g,
                            MarketType = info.CalcMode == CalculationMode.FOREX ? ProductType.CFD_FX : ProductType.CFD,
                            BetPer = info.ToBetPer(),
                            QuantityConversionFactor = info.ToQcf(),
                            MarketCategoryIds = new List<string>
                                {
                                    group.GroupName
                                }
                        });
                    }
                }

                return result.AsEnumerable();
            }
        ).Result;
}
