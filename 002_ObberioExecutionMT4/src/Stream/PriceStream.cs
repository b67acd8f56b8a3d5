using System.Reactive.Linq;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.Domain.Streaming;
using Obberio.Execution.MT4.Extensions;
using Obberio.Execution.MT4.Services;
using TradingAPI.MT4Server;

namespace Obberio.Execution.MT4.Stream;

/// <summary>
/// Streams the broker's quotes for the markets asked for: the current quote of each once the
/// connection is up, then every tick the quote client raises for them.
/// </summary>
internal class PriceStream : IPriceStream
{
    private readonly QuoteConnectionManager quoteConnectionManager;

    public PriceStream(QuoteConnectionManager quoteConnectionManager)
    {
        this.quoteConnectionManager = quoteConnectionManager;
    }

    public IObservable<IEnumerable<PriceUpdateModel>> Subscribe(IEnumerable<string> marketIds)
    {
        var markets = marketIds.Where(m => !string.IsNullOrEmpty(m)).Distinct().ToList();

        return Observable.FromAsync(quoteConnectionManager.WaitForConnection)
            .SelectMany(_ =>
            {
                var client = quoteConnectionManager.GetClient();
                if (client?.Connected != true)
                {
                    return Observable.Empty<IEnumerable<PriceUpdateModel>>();
                }

                // GetQuote also subscribes the client to the symbol's ticks.
                var current = markets.Where(client.HasSymbol)
                    .Select(m => ToPriceUpdate(client, client.GetQuote(m, 5000, 0)))
                    .ToList();

                return Observable.Return<IEnumerable<PriceUpdateModel>>(current)
                    .Concat(quoteConnectionManager.Quotes
                        .Where(q => markets.Contains(q.Update.Symbol))
                        .Select(q => new[] { ToPriceUpdate(q.Client, q.Update) }));
            });
    }

    /// <summary>
    /// A market that has an open or pending order stays subscribed: the trade stream prices it.
    /// </summary>
    public Task Unsubscribe(IEnumerable<string> marketIds)
    {
        var client = quoteConnectionManager.GetClient();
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

    private static PriceUpdateModel ToPriceUpdate(QuoteClient client, QuoteEventArgs quote)
    {
        var symbolInfo = client.GetSymbolInfo(quote.Symbol);
        var sell = Convert.ToDecimal(quote.Bid);
        var buy = Convert.ToDecimal(quote.Ask);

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
