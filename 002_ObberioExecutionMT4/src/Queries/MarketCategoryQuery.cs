/*
 * Lists the qualifying markets of one category, that is, the symbols whose group name equals the
 * given external id, as MarketModels cached per category and provider. GetByExternalId gives
 * GetAndFetchLatest a factory that builds the list on the calling thread and emits it on the
 * default scheduler. GetRemoteMarketCategories waits for the shared client, then walks every
 * symbol, reusing symbol info held in cachedSymbolInfo.
 */
using Akavache;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;
using Obberio.Execution.MT4.Services;
using System;
using Obberio.Execution.MT4.Extensions;
using Obberio.Infrastructure;
using System.Collections.Generic;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using TradingAPI.MT4Server;

namespace Obberio.Execution.MT4.Queries
{
    internal class MarketCategoryQuery : IMarketCategoryQuery
    {
        private readonly IBlobCache cache;

        private readonly QuoteConnectionManager quoteConnectionManager;

        private readonly IExecutionSettings executionSettings;

        /// <summary>
        /// Symbol info is fetched once per symbol and kept for the life of this instance, so later
        /// calls use the stored copy and do not see later server-side changes.
        /// </summary>
        private Dictionary<string, SymbolInfo> cachedSymbolInfo = new Dictionary<string, SymbolInfo>();

        public MarketCategoryQuery(IBlobCache cache, QuoteConnectionManager quoteConnectionManager, IExecutionSettings executionSettings)
        {
            this.cache = cache;
            this.quoteConnectionManager = quoteConnectionManager;
            this.executionSettings = executionSettings;
        }

        public IObservable<IEnumerable<MarketModel>> GetByExternalId(string externalId)
        {
            // Each external id gets its own cache key, so categories are cached independently of
            // one another.
            return cache.GetAndFetchLatest($"api/categories/{externalId}?executionProvider={executionSettings.GetExecutionProvider()}", () => Observable.Return(GetRemoteMarketCategories(externalId), Scheduler.Default));
        }

        private IEnumerable<MarketModel> GetRemoteMarketCategories(string externalId)
        {
            return Task.Run(() =>
            {
                var quoteClient = quoteConnectionManager.GetClient();
                // The thread-pool task blocks until WaitForConnection finishes, which can happen
                // after its timeout with no connection.
                quoteConnectionManager.WaitForConnection().ConfigureAwait(false).GetAwaiter().GetResult();
                var symbols = quoteClient.Symbols;
                var result = new List<MarketModel>(symbols.Length);
                var executionProvider = executionSettings.GetExecutionProvider();

                foreach (var symbol in symbols)
                {
                    if (!cachedSymbolInfo.TryGetValue(symbol, out var symbolInfo))
                    {
                        symbolInfo = quoteClient.GetSymbolInfo(symbol);
                        cachedSymbolInfo.Add(symbol, symbolInfo);
                    }

                    // Only symbols with Ex.trade equal to 2 are considered; the others are skipped
                    // before the group lookup.
                    if (symbolInfo.Ex.trade == 2)
                    {
                        var symbolGroup = quoteClient.GetSymbolGroup(symbol);
                        // The group name must match externalId exactly, case included; for
                        // example, "fx" does not match "FX".
                        if (symbolGroup.name != externalId)
                        {
                            continue;
                        }

                        // Each market lists its own group as its only category. Forex profit mode
                        // maps to Cfd and any other mode to SpreadBet.
                        result.Add(new MarketModel
                        {
                            ExecutionProvider = executionProvider,
                            MarketId = symbol,

                            Name = symbol,

                            MarketType = (symbolInfo.ProfitMode == ProfitMode.Forex) ? ProductType.Cfd : ProductType.SpreadBet,

                            BetPer = symbolInfo.ToBetPer(),
                            QuantityConversionFactor = symbolInfo.ToQcf(),

                            MarketCategoryIds = new List<string> {symbolGroup.name}
                        });
                    }
                }

                return result;
            }).Result;
        }
    }
}
