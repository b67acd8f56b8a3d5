/*
 * Builds the detail view of one symbol from the MT5 client, covering its type, quantity limits,
 * trading permission, weekly session hours and display properties. It serves this through
 * Akavache, keyed by symbol and execution provider. GetByExternalId hands GetRemoteMarket to the
 * cache as its fetch function. GetRemoteMarket calls GetMarketHours only when the symbol has a
 * session entry.
 */
using Akavache;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;
using Obberio.Execution.MT5.Extensions;
using Obberio.Execution.MT5.Services;
using mtapi.mt5;
using Obberio.Infrastructure;
using System.Reactive.Concurrency;
using System.Reactive.Linq;

namespace Obberio.Execution.MT5.Queries
{
    internal class MarketDetailQuery : IMarketDetailQuery
    {
        private readonly IBlobCache cache;
        private readonly ApiConnectionManager apiConnectionManager;
        private readonly IExecutionSettings executionSettings;

        public MarketDetailQuery(IBlobCache cache, ApiConnectionManager apiConnectionManager, IExecutionSettings executionSettings)
        {
            this.cache = cache;
            this.apiConnectionManager = apiConnectionManager;
            this.executionSettings = executionSettings;
        }

        public IObservable<MarketDetailModel> GetByExternalId(string externalId) => this.cache.GetAndFetchLatest(
            $"api/markets/{externalId}?executionProvider={this.executionSettings.GetExecutionProvider()}",
            () => this.GetRemoteMarket(externalId));

        private IObservable<MarketDetailModel> GetRemoteMarket(string externalId)
        {
            // Symbol info, group and sessions are read synchronously from the client when the
            // fetch function is called, with no wait for the connection first.
            var client = this.apiConnectionManager.GetClient(false);
            var executionProvider = this.executionSettings.GetExecutionProvider();
            var info = client.Symbols.GetInfo(externalId);
            var group = client.Symbols.GetGroup(externalId);

            // A symbol with no session entry gets an empty hours dictionary rather than null. A
            // spread of 0 is shown as "Floating", a zero tick value or tick size becomes null, and
            // AllowGoodTillCancelled is "False" only for GTC_Disabled.
            return Observable.Return<MarketDetailModel>(new MarketDetailModel
            {
                ExecutionProvider = executionProvider,
                MarketId = externalId,
                Name = externalId,
                MarketType = info.CalcMode == CalculationMode.FOREX ? ProductType.CFD_FX : ProductType.CFD,
                BetPer = info.ToBetPer(),
                CurrencyCode = info.ProfitCurrency,
                MinQuantity = Convert.ToDecimal(group.MinLots),
                QuantityConversionFactor = info.ToQcf(),
                MaxQuantity = Convert.ToDecimal(group.MaxLots),
                IsAllowedToTrade = group.TradeMode == TradeMode.FULL,
                MarketHours = client.Symbols.Sessions.TryGetValue(externalId, out var session) ? GetMarketHours(session) : new Dictionary<DayOfWeek, IEnumerable<MarketHoursModel>>(),
                Properties = new Dictionary<MarketProperty, string>
                {
                    { MarketProperty.Spread, info.Spread == 0 ? "Floating" : info.Spread.ToString() },
                    { MarketProperty.Decimals, info.Digits.ToString() },
                    { MarketProperty.ContractSize, info.ContractSize.ToString() },
                    { MarketProperty.CalculationMode, info.CalcMode.ToString() },
                    { MarketProperty.TickValue, info.TickValue == 0 ? null : info.TickValue.ToString() },
                    { MarketProperty.TickSize, info.TickSize == 0 ? null : info.TickSize.ToString() },
                    { MarketProperty.AllowGoodTillCancelled, info.GTCMode == GTCMode.GTC_Disabled ? false.ToString() : true.ToString() }
                }
            });
        }

        private static Dictionary<DayOfWeek, IEnumerable<MarketHoursModel>> GetMarketHours(SymbolSessions sessions)
        {
            var marketHours = new Dictionary<DayOfWeek, IEnumerable<MarketHoursModel>>();
            // The enum runs from Sunday to Saturday, and each day's int value (Sunday is 0)
            // indexes sessions.Trades.
            var days = Enum.GetValues<DayOfWeek>().ToList();

            try
            {
                days.ForEach(day =>
                {
                    var result = sessions.Trades[(int)day].Select(y =>
                    {
                        // Times are divided by 60 with integer division and used as hours, so
                        // minutes are dropped: a StartTime of 570 gives 09:00, and an EndTime of
                        // 1440 gives 24.
                        var end = y.EndTime / 60;

                        return new MarketHoursModel
                        {
                            Day = day,
                            Start = new TimeOnly(y.StartTime / 60, 0),
                            End = end == 24 ? new TimeOnly(23, 59, 59, 999) : new TimeOnly(end, 0) // Special case: 24 represents midnight, making it 23:59:59
                        };
                    });
                    // ToArray forces the lazy Select here, so a bad value throws inside the try
                    // rather than later, when a caller enumerates the hours.
                    marketHours.Add(day, result.ToArray());
                });
                // If any day throws, the catch returns a new empty dictionary, so days already
                // added are discarded and the market gets no hours at all.
                return marketHours;
            }
            catch
            {
                // Expected for markets without session
                return new Dictionary<DayOfWeek, IEnumerable<MarketHoursModel>>();
            }
        }
    }
}
