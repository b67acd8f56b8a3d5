/*
 * Streams MT5 quotes for a set of markets. Once the connection is up, Subscribe subscribes the
 * client to each listed symbol and emits their current quotes as one batch. It then passes each
 * matching tick from the shared Quotes feed as a one-item batch. Unsubscribe drops client
 * subscriptions except for markets that still have opened orders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using mtapi.mt5;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.Domain.Streaming;
using Obberio.Execution.MT5.Extensions;
using Obberio.Execution.MT5.Services;

namespace Obberio.Execution.MT5.Stream
{
    /// <summary>
    /// Streams the broker's quotes for the markets asked for: the current quote of each once the
    /// connection is up, then every tick the client raises for them.
    /// </summary>
    class PriceStream : IPriceStream
    {
        private readonly ApiConnectionManager apiConnectionManager;

        public PriceStream(ApiConnectionManager apiConnectionManager)
        {
            this.apiConnectionManager = apiConnectionManager;
        }

        public IObservable<IEnumerable<PriceUpdateModel>> Subscribe(IEnumerable<string> marketIds)
        {
            // Blank ids and duplicates are removed before anything is asked of the client, so
            // EURUSD, empty, EURUSD gives one market.
            var markets = marketIds.Where(m => !string.IsNullOrEmpty(m)).Distinct().ToList();

            return Observable.FromAsync(apiConnectionManager.WaitForConnection)
                .SelectMany(_ =>
                {
                    var client = apiConnectionManager.GetClient();
                    // A client that is still missing or disconnected after the wait completes the
                    // stream with nothing, not an error.
                    if (client?.Connected != true)
                    {
                        return Observable.Empty<IEnumerable<PriceUpdateModel>>();
                    }

                    // Symbols the client does not list are skipped for the snapshot and never
                    // subscribed.
                    var current = markets.Where(client.Symbols.Exist).Select(m =>
                    {
                        client.Subscribe(m);
                        return ToPriceUpdate(client, client.GetQuote(m));
                    }).ToList();

                    // Ticks without a quote are dropped, and the market filter keeps out ticks for
                    // markets other subscribers asked for.
                    return Observable.Return<IEnumerable<PriceUpdateModel>>(current)
                        .Concat(apiConnectionManager.Quotes
                            .Where(q => q.Quote != null && markets.Contains(q.Quote.Symbol))
                            .Select(q => new[] { ToPriceUpdate(q.Client, q.Quote) }));
                });
        }

        /// <summary>
        /// A market with an open or pending order stays subscribed: its orders are priced from it.
        /// </summary>
        public Task Unsubscribe(IEnumerable<string> marketIds)
        {
            var client = apiConnectionManager.GetClient();
            // When disconnected, nothing is unsubscribed and the call still completes.
            if (client?.Connected == true)
            {
                var ordered = client.GetOpenedOrders().Select(o => o.Symbol).ToList();
                foreach (var market in marketIds.Where(m => !ordered.Contains(m)))
                {
                    client.Unsubscribe(market);
                }
            }

            return Task.CompletedTask;
        }

        private static PriceUpdateModel ToPriceUpdate(MT5API client, Quote quote)
        {
            var symbolInfo = client.Symbols.GetInfo(quote.Symbol);
            var sell = Convert.ToDecimal(quote.Bid);
            var buy = Convert.ToDecimal(quote.Ask);

            // Mid is the plain average, so a bid of 1.1000 and an ask of 1.1002 give 1.1001; the
            // status is always Normal.
            return new PriceUpdateModel
            {
                MarketId = quote.Symbol,
                Sell = sell,
                Buy = buy,
                MidPrice = (sell + buy) / 2,
                Timestamp = quote.Time.FromServerTime(client),
                BetPer = symbolInfo.ToBetPer(),
                DecimalPlaces = symbolInfo.Digits,
                MarketPriceStatus = EnuMarketPriceStatus.Normal,
            };
        }
    }
}
