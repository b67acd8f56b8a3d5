/*
 * Builds market detail for one MT4 symbol and serves it through an Akavache blob cache.
 * GetByExternalId asks the cache for a stored entry and registers GetRemoteMarket as the fetch
 * step. GetRemoteMarket reads the symbol's info, group and group parameters from the shared quote
 * client and maps them into a MarketDetailModel. GetMarketHours turns the symbol's per-weekday
 * trade sessions into time windows.
 */
using System.Collections.Immutable;
using System.Reactive.Linq;
using Akavache;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;
using Obberio.Execution.MT4.Extensions;
using Obberio.Execution.MT4.Services;
using Obberio.Infrastructure;
using TradingAPI.MT4Server;

namespace Obberio.Execution.MT4.Queries;

internal class MarketDetailQuery : IMarketDetailQuery
{
    private readonly IBlobCache cache;
    private readonly QuoteConnectionManager quoteConnectionManager;
    private readonly IExecutionSettings executionSettings;

    public MarketDetailQuery(
        IBlobCache cache,
        QuoteConnectionManager quoteConnectionManager,
        IExecutionSettings executionSettings)
    {
        this.cache = cache;
        this.quoteConnectionManager = quoteConnectionManager;
        this.executionSettings = executionSettings;
    }

    /// <summary>
    /// GetAndFetchLatest can emit twice, first any cached model and then the freshly fetched one,
    /// so subscribers should expect a second value. The key includes the execution provider, so the
    /// same symbol under different providers is cached separately.
    /// </summary>
    public IObservable<MarketDetailModel> GetByExternalId(string externalId)
    {
        return cache.GetAndFetchLatest(
            $"api/markets/{externalId}?executionProvider={this.executionSettings.GetExecutionProvider()}",
            () => Observable.Return(this.GetRemoteMarket(externalId)));
    }

    private MarketDetailModel GetRemoteMarket(string symbol)
    {
        // The client is fetched anew on each call, so a reconnected client is picked up the next
        // time the cache fetches.
        QuoteClient client = this.quoteConnectionManager.GetClient();
        var executionProvider = this.executionSettings.GetExecutionProvider();

        // Three separate client calls per symbol; the group supplies the single category id, and
        // the group params supply the lot limits.
        SymbolInfo symbolInfo = client.GetSymbolInfo(symbol);
        ConSymbolGroup symbolGroup = client.GetSymbolGroup(symbol);
        var symbolGroupParams = client.GetSymbolGroupParams(symbol);

        // MinLot or MaxLot at or below 0.00001 counts as unset, giving 0.01 and 1000; MinLot 0.1
        // gives 0.1m. A Spread of 0 becomes "Floating", and a zero tick value or size is stored as
        // a null entry rather than "0". IsAllowedToTrade is true only when Ex.trade equals 2, the
        // same test MarketSearchQuery uses to list symbols.
        return new MarketDetailModel
        {
            ExecutionProvider = executionProvider,
            MarketId = symbol,
            Name = symbol,
            MarketType = symbolInfo.ProfitMode == ProfitMode.Currency ? ProductType.CFD : ProductType.Spreadbet,
            BetPer = symbolInfo.ToBetPer(),
            CurrencyCode = SymbolExtensions.ToCurrencyCode(symbol, symbolInfo),
            MinQuantity = symbolGroupParams.MinLot > 0.00001D ? Convert.ToDecimal(symbolGroupParams.MinLot) : (decimal?)0.01M,
            QuantityConversionFactor = symbolInfo.ToQcf(),
            MaxQuantity = symbolGroupParams.MaxLot > 0.00001D ? Convert.ToDecimal(symbolGroupParams.MaxLot) : 1000,
            IsAllowedToTrade = symbolInfo.Ex.trade == 2,
            MarketCategoryIds =
            [
                symbolGroup.name
            ],
            Properties = new Dictionary<MarketProperty, string>
            {
                {
                    MarketProperty.Spread,
                    symbolInfo.Spread == 0 ? "Floating" : symbolInfo.Spread.ToString()
                },
                {
                    MarketProperty.Decimals,
                    symbolInfo.Digits.ToString()
                },
                {
                    MarketProperty.StopsLevel,
                    symbolInfo.StopsLevel.ToString()
                },
                {
                    MarketProperty.ContractSize,
                    symbolInfo.ContractSize.ToString()
                },
                {
                    MarketProperty.ProfitMode,
                    symbolInfo.ProfitMode.ToString()
                },
                {
                    MarketProperty.TickValue,
                    symbolInfo.Ex.tick_value == 0.0d  ? null : symbolInfo.Ex.tick_value.ToString()
                },
                {
                    MarketProperty.TickSize,
                    symbolInfo.Ex.tick_size == 0.0d  ? null : symbolInfo.Ex.tick_size.ToString()
                },
                {
                    MarketProperty.MarginMode,
                    symbolInfo.MarginMode.ToString()
                },
                {
                    MarketProperty.MarginHedged,
                    symbolInfo.Ex.margin_hedged.ToString()
                },
                {
                    MarketProperty.GtcPendings,
                    symbolInfo.Ex.gtc_pendings == 1 ? true.ToString() : false.ToString()
                },
                {
                    MarketProperty.SwapType,
                    symbolInfo.Ex.swap_type == 2 ? "Percentage" : symbolInfo.Ex.swap_type.ToString()
                },
                {
                    MarketProperty.SwapLong,
                    symbolInfo.SwapLong.ToString()
                },
                {
                    MarketProperty.SwapShort,
                    symbolInfo.SwapShort.ToString()
                }
            },
            MarketHours = GetMarketHours(symbolInfo.Ex.sessions)
        };
    }

    /// <summary>
    /// Index i of sessions is read as the DayOfWeek with value i, Sunday 0 through Saturday 6, so
    /// at least seven entries are needed.
    /// </summary>
    private static Dictionary<DayOfWeek, IEnumerable<MarketHoursModel>> GetMarketHours(
        ConSessions[] sessions)
    {
        Dictionary<DayOfWeek, IEnumerable<MarketHoursModel>> dict = new();

        try
        {
            // Every weekday gets a key, and a day whose slots are all skipped maps to an empty
            // list.
            Enum.GetValues<DayOfWeek>().ToList()
                .ForEach(day =>
                {
                    ConSession[] daySessions = sessions[(int)day].trade;

                    IList<MarketHoursModel> daySessionModels = new List<MarketHoursModel>();

                    for (int i = 0; i < daySessions.Length; i++)
                    {
                        ConSession session = daySessions[i];

                        // A slot with both open and close at 0 is treated as unused.
                        if(session.open == 0 && session.close==0) continue;

                        // End is pushed to the last millisecond of the closing minute so the range
                        // is inclusive; 17:30 becomes 17:30:59.999. A close hour of 24 maps to
                        // 23:59:59.999 because TimeOnly cannot hold hour 24.
                        daySessionModels.Add(
                            new MarketHoursModel
                            {
                                Day = day,
                                Start = new TimeOnly(session.open_hour, session.open_min, 00),
                                End = session.close_hour == 24 ?
                                    new TimeOnly(23,59,59,999)
                                    :new TimeOnly(session.close_hour, session.close_min, 59,999)
                            });
                    }

                    dict.Add(day, daySessionModels);
                });

            return dict;
        }
        catch
        {
            // Any exception, such as a short sessions array, yields an empty map rather than the
            // days built so far.
            return new Dictionary<DayOfWeek, IEnumerable<MarketHoursModel>>();
        }
    }
}
