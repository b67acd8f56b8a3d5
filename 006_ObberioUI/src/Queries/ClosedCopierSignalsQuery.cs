/*
 * Loads a copier's closed signals for a time range by cutting the range into 30-day windows,
 * fetching each window through the object cache and joining the results. Get asks GetGroups for
 * the windows and builds one URI per window, which also serves as that window's cache key. A
 * window already stored is read back, and only missing windows call GetRemote. GetRemote reads a
 * JSON array of ResponseDto and maps each item to a SignalModel. The returned observable awaits
 * every window and emits one flat array.
 */
using System.Net.Http.Json;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using Akavache;
using Obberio.Infrastructure.Services;
using Obberio.UI.Models;

namespace Obberio.UI.Queries;

public class ClosedCopierSignalsQuery
{
    /// <summary>
    /// Each window is stored under its own request URI with no expiry, so asking again for the same
    /// window reads it back without an HTTP call.
    /// </summary>
    private readonly IObjectBlobCache cache;
    private readonly ICopyTradeHttpClientFactory copyTradeHttpClientFactory;

    public ClosedCopierSignalsQuery(IObjectBlobCache cache, ICopyTradeHttpClientFactory copyTradeHttpClientFactory)
    {
        this.cache = cache;
        this.copyTradeHttpClientFactory = copyTradeHttpClientFactory;
    }

    public IObservable<IEnumerable<SignalModel>?> Get(int copierId, DateTime startTimestamp, DateTime endTimestamp)
    {
        // Every window's fetch starts here, when Get runs: ToArray forces the Select and ToTask
        // subscribes to each cache observable, before anyone subscribes to the returned
        // observable.
        var groups = GetGroups(startTimestamp, endTimestamp);
        var tasks = groups
            .Select(g =>
            {
                // The u format appends a literal Z without converting the value, so the bounds
                // read as UTC only when the caller passes UTC times.
                var uri = $"api/copiers/{copierId}/signals/closed?startDate={g.start:u}&endDate={g.end:u}";
                return cache
                    .GetOrFetchObject(uri, () => GetRemote(uri))
                    .ToTask();
            })
            .ToArray();

        return Observable.FromAsync(async () =>
        {
            // WhenAll keeps task order, so signals come out window by window from the earliest;
            // one failed window makes the whole observable error with no partial result.
            var taskResults = await Task.WhenAll(tasks).ConfigureAwait(false);
            return taskResults.SelectMany(i => i).ToArray()!;
        });
    }

    /// <summary>
    /// Splits the range into back-to-back 30-day windows, the last one cut short at the end. A
    /// 45-day range from day 0 gives (0, 30) then (30, 45); equal timestamps give no windows, so
    /// Get emits an empty array.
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
        public string CopiedSignalId { get; set; } = default!;
    }

    private record StrategyDto
    {
        public int Id { get; set; }
        public string Name { get; set; } = default!;
    }

    private async Task<IEnumerable<SignalModel>> GetRemote(string uri)
    {
        var client = copyTradeHttpClientFactory.Create();

        var response = await client.GetFromJsonAsync<ResponseDto[]>(uri).ConfigureAwait(false);

        // A JSON null body yields an empty sequence, while a non-success status makes
        // GetFromJsonAsync throw, which surfaces as an error from Get.
        return response?.Select(x => new SignalModel
        {
            Id = x.CopiedSignalId,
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
            ClosePrice = x.ClosePrice,
            CurrentPrice = x.ClosePrice,
            CloseTimestamp = x.CloseTimestamp,
            StopPrice = x.StopPrice,
            LimitPrice = x.LimitPrice,
            RealisedProfit = x.RealisedProfit,
            CurrencyCode = x.CurrencyCode,
        }) ?? Array.Empty<SignalModel>();
    }
}
