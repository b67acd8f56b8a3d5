/*
 * Lists the MT4 market categories as the distinct, non-empty symbol group names of the qualifying
 * symbols, sorted by name and cached. Get gives GetAndFetchLatest a factory that builds the whole
 * list on the calling thread when invoked, and only the emission goes to the default scheduler.
 * GetRemoteCategories waits for the shared client's connection, walks every symbol and keeps one
 * category per group name.
 */
using System;
using Akavache;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;
using Obberio.Execution.MT4.Services;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using Obberio.Execution.MT4.Extensions;
using Obberio.Infrastructure;
using TradingAPI.MT4Server;

namespace Obberio.Execution.MT4.Queries
{
    internal class CategoryQuery : ICategoryQuery
    {
        private readonly IBlobCache cache;

        private readonly QuoteConnectionManager quoteConnectionManager;

        private readonly IExecutionSettings executionSettings;

        public CategoryQuery(IBlobCache cache, QuoteConnectionManager quoteConnectionManager, IExecutionSettings executionSettings)
        {
            this.cache = cache;
            this.quoteConnectionManager = quoteConnectionManager;
            this.executionSettings = executionSettings;
        }

        public IObservable<IEnumerable<MarketCategoryModel>> Get(string categoryId = null)
        {
            var key = "api/categories?executionProvider=mt4";

            // The key is a fixed string, so all calls share one cache entry.
            return cache.GetAndFetchLatest(key, () => Observable.Return(GetRemoteCategories(), Scheduler.Default));
        }

        private IEnumerable<MarketCategoryModel> GetRemoteCategories()
        {
            // The async work runs on the thread pool and the caller blocks on Result until the
            // list is built. WaitForConnection can return after its timeout without a connection,
            // and the loop then runs against whatever the client holds.
            return Task.Run(async () =>
            {
                var quoteClient = quoteConnectionManager.GetClient();
                await quoteConnectionManager.WaitForConnection().ConfigureAwait(false);
                var executionProvider = executionSettings.GetExecutionProvider();
                var symbols = quoteClient.Symbols;
                var result = new List<MarketCategoryModel>(quoteClient.Symbols.Length);

                foreach (var symbol in symbols)
                {
                    var symbolInfo = quoteClient.GetSymbolInfo(symbol);

                    // Only symbols whose Ex.trade value equals 2 contribute a category; the others
                    // are skipped before the group lookup.
                    if (symbolInfo.Ex.trade == 2)
                    {
                        var symbolGroup = quoteClient.GetSymbolGroup(symbol);
                        // Group names are deduplicated with a linear scan of the list built so
                        // far; for example, three symbols in group "FX" yield one "FX" category.
                        if (!string.IsNullOrEmpty(symbolGroup.name) && !result.Any(x => x.MarketCategoryId == symbolGroup.name))
                        {
                            result.Add(new MarketCategoryModel
                            {
                                ExecutionProvider = executionProvider,
                                MarketCategoryId = symbolGroup.name,
                                Name = symbolGroup.name
                            });
                        }
                    }
                }

                return result.OrderBy(c => c.Name).ToList();
            }).Result;
        }
    }
}
