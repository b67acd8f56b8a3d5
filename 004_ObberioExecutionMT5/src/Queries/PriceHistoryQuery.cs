/*
 * Serves chart bars from the MT5 client. Get downloads bid bars anchored at the latest quote's
 * time and closes the series with a bar built from that quote. GetLatestPrice gives the quote
 * alone as a flat bar. Both run on a thread-pool thread, and every bar's time goes through the
 * server-time conversion.
 */
using System.Reactive.Linq;
using mtapi.mt5;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.Execution.MT5.Extensions;
using Obberio.Execution.MT5.Services;

namespace Obberio.Execution.MT5.Queries;

/// <summary>
/// The last 100 bars of the bid from the MT5 server, then a bar for the latest quote.
/// </summary>
internal class PriceHistoryQuery : IMT5PriceHistoryQuery
{
    private readonly ApiConnectionManager apiConnectionManager;

    public PriceHistoryQuery(ApiConnectionManager apiConnectionManager)
    {
        this.apiConnectionManager = apiConnectionManager;
    }

    public IObservable<IEnumerable<PriceBar>> Get(string marketId, Interval interval) => Observable.FromAsync(() => Task.Run(() =>
    {
        var client = apiConnectionManager.GetClient();
        var quote = client.GetQuote(marketId);
        // The interval's value is its length in minutes.
        var bars = client.DownloadQuoteHistory(marketId, (int)interval, quote.Time, 100)
            .Select(b => ToPriceBar(client, b.Time, b.Open, b.High, b.Low, b.Close)).ToList();
        // With no history the series stays empty and gets no quote bar.
        if (bars.Any())
        {
            var last = bars[^1].Close;
            // The quote bar opens at the last close and spans that close and the bid. A close of
            // 1.1000 with a bid of 1.1020 gives open 1.1000, high 1.1020, low 1.1000 and close
            // 1.1020.
            bars.Add(ToPriceBar(client, quote.Time, (double)last, Math.Max((double)last, quote.Bid), Math.Min((double)last, quote.Bid), quote.Bid));
        }

        return bars.AsEnumerable();
    }));

    public Task<PriceBar> GetLatestPrice(string symbol) => Task.Run(() =>
    {
        var client = apiConnectionManager.GetClient();
        var quote = client.GetQuote(symbol);
        return ToPriceBar(client, quote.Time, quote.Bid, quote.Bid, quote.Bid, quote.Bid);
    });

    private static PriceBar ToPriceBar(MT5API client, DateTime serverTime, double open, double high, double low, double close) => new PriceBar
    {
        BarDate = serverTime.FromServerTime(client),
        Open = Convert.ToDecimal(open),
        High = Convert.ToDecimal(high),
        Low = Convert.ToDecimal(low),
        Close = Convert.ToDecimal(close),
    };
}
