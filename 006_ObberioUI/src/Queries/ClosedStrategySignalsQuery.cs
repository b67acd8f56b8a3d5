/*
 * Loads a strategy's closed signals for a time range in 30-day windows. Each window is read from
 * the object cache under its own URI, or fetched from the server and then stored. Get starts every
 * window's fetch at once and emits one array with the windows joined in order. GetRemote maps each
 * JSON item to a SignalModel and leaves Id unset, because the response type carries no signal id.
 */
using System.Net.Http.Json;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using Akavache;
using Obberio.Infrastructure.Services;
using Obberio.UI.Models;

namespace Obberio.UI.Queries;

public class ClosedStrategySignalsQuery
{
    private readonly IObjectBlobCache cache;
    private readonly ICopyTradeHttpClientFactory copyTradeHttpClientFactory;

    public ClosedStrategySignalsQuery(IObjectBlobCache cache, ICopyTradeHttpClientFactory copyTradeHttpClientFactory)
    {
        this.cache = cache;
        this.copyTradeHttpClientFactory = copyTradeHttpClientFactory;
    }

    public IObservable<IEnumerable<SignalModel>?> Get(int strategyId, DateTime startTimestamp, DateTime endTimestamp)
    {
        var groups = GetGroups(startTimestamp, endTimestamp);
        var tasks = groups
            .Select(g =>
            {
                // The leading slash makes the path resolve from the root of the client's base
                // address, dropping any path that address has; the u format adds a literal Z, so
                // bounds should be UTC.
                var uri = $"/api/strategies/{strategyId}/signals/closed?startDate={g.start:u}&endDate={g.end:u}";
                return cache
                    .GetOrFetchObject(uri, () => GetRemote(uri))
                    .ToTask();
            })
            .ToArray();

        return Observable.FromAsync(async () =>
        {
            var taskResults = await Task.WhenAll(tasks).ConfigureAwait(false);
            // Task.WhenAll returns results in task order, so the output runs from the earliest
            // window; if any window fails, the observable errors and nothing is emitted.
            return taskResults.SelectMany(i => i).ToArray()!;
        });
    }

    /// <summary>
    /// Example: a range from day 0 to day 65 gives (0, 30), (30, 60), (60, 65); the count from
    /// Math.Ceiling, here 3, only presizes the list.
    /// </summary>
    private static IEnumerable<(DateTime start, DateTime end)> GetGroups(DateTime startTimestamp, DateTime endTimestamp)
    {
        var timeDifference = endTimestamp.Subtract(startTimestamp);
        var segmentCount = Convert.ToInt32(Math.Ceiling(timeDifference.TotalDays / 30));
        var result = new List<(DateTime start, DateTime end)>(segmentCount);
        //Move over in increments of a month at a time. 
        for (var segment = startTimestamp; segment < endTimestamp; segment = segment.AddDays(30))
        {
            var endDate = segment.AddDays(30);
            if (endDate > endTimestamp)
            {
                result.Add((segment, endTimestamp));
                break;
            }

            result.Add((segment, endDate));
        }

        return result;
    }

    private record ResponseDto
    {
        public StrategyDto Strategy { get; set; } = default!;
        public string ServerCode { get; set; } = default!;
        public string Instrument { get; set; } = default!;
        public string? TradeId { get; set; }
        public TradeDirection? Direction { get; set; }
        public decimal? Quantity { get; set; }
        public decimal? OpenPrice { get; set; }
        public DateTime? OpenTimestamp { get; set; }
        public decimal? ClosePrice { get; set; }
        public DateTime? CloseTimestamp { get; set; }
        public decimal? StopPrice { get; set; }
        public decimal? LimitPrice { get; set; }
        public decimal? RealisedProfit { get; set; }
        public string? CurrencyCode { get; set; }
    }

    private record StrategyDto
    {
        public int Id { get; set; }
        public string Name { get; set; } = default!;
        public SignalProviderDto SignalProvider { get; set; } = default!;
    }

    private record SignalProviderDto
    {
        public string Id { get; set; } = default!;
        public string Name { get; set; } = default!;
    }

    private async Task<IEnumerable<SignalModel>> GetRemote(string uri)
    {
        var client = copyTradeHttpClientFactory.Create();

        var response = await client.GetFromJsonAsync<ResponseDto[]>(uri).ConfigureAwait(false);

        // CurrentPrice is set from ClosePrice, so views reading the current price see the closing
        // one; a missing Strategy gives StrategyId 0, and a null JSON body gives an empty
        // sequence.
        return response?.Select(x => new SignalModel
        {
            StrategyId = x.Strategy?.Id ?? 0,
            StrategyName = x.Strategy?.Name,
            ExecutionProvider = x.ServerCode,
            MarketId = x.Instrument,
            MarketName = x.Instrument,
            ExternalId = x.TradeId,
            Direction = x.Direction,
            Quantity = x.Quantity,
            OpenPrice = x.OpenPrice,
            OpenTimestamp = x.OpenTimestamp,
            CurrentPrice = x.ClosePrice,
            ClosePrice = x.ClosePrice,
            CloseTimestamp = x.CloseTimestamp,
            StopPrice = x.StopPrice,
            LimitPrice = x.LimitPrice,
            RealisedProfit = x.RealisedProfit,
            CurrencyCode = x.CurrencyCode,
        }) ?? Array.Empty<SignalModel>();
    }
}
