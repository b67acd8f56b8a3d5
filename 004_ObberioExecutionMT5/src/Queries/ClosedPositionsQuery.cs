/*
 * Builds the account's closed trades from the MT5 order history. Each subscription reruns the
 * history query and keeps the market buys and sells whose symbol the client still lists. It maps
 * each one to a closed TradeItemModel, using the symbol's info, the provider from settings and the
 * user's id.
 */
using System.Reactive.Linq;
using mtapi.mt5;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;
using Obberio.Execution.MT5.Extensions;
using Obberio.Execution.MT5.Services;
using Obberio.Infrastructure;
using OrderType = mtapi.mt5.OrderType;
using TradeDirection = Obberio.Domain.Enums.EnuTradeDirection;
using TradeStatus = Obberio.Domain.Enums.EnuTradeStatus;

namespace Obberio.Execution.MT5.Queries;

/// <summary>
/// The account's closed positions from the order history (cancelled orders left out).
/// </summary>
internal class ClosedPositionsQuery : IClosedPositionQuery
{
    private readonly IOrderHistoryQuery orderHistoryQuery;
    private readonly ApiConnectionManager apiConnectionManager;
    private readonly IExecutionSettings executionSettings;
    private readonly IUserSettings userSettings;

    public ClosedPositionsQuery(IOrderHistoryQuery orderHistoryQuery, ApiConnectionManager apiConnectionManager,
        IExecutionSettings executionSettings, IUserSettings userSettings)
    {
        this.orderHistoryQuery = orderHistoryQuery;
        this.apiConnectionManager = apiConnectionManager;
        this.executionSettings = executionSettings;
        this.userSettings = userSettings;
    }

    /// <summary>
    /// Observable.FromAsync is cold: each subscriber triggers its own history download and mapping,
    /// and nothing is cached between subscribers.
    /// </summary>
    public IObservable<IEnumerable<TradeItemModel>> Get() => Observable.FromAsync(async () =>
    {
        var orders = await Task.Run(orderHistoryQuery.Get).ConfigureAwait(false);
        var client = apiConnectionManager.GetClient();
        // Pending order types drop out here. So do symbols the client no longer lists, so the
        // GetInfo call below is only made for listed symbols.
        return orders.Where(o => (o.OrderType == OrderType.Buy || o.OrderType == OrderType.Sell) && client.Symbols.Exist(o.Symbol))
            .Select(o =>
            {
                var info = client.Symbols.GetInfo(o.Symbol);
                // Id and CloseId are both the ticket. A stop or limit of 0 means none and maps to
                // null. Profit is the closing deal's when there is one, else the order's.
                // CurrentPrice is the close price because the position is over. The FOREX
                // calculation mode marks the trade CFD_FX and any other mode CFD.
                return new TradeItemModel
                {
                    Id = o.Ticket.ToString(),
                    CloseId = o.Ticket.ToString(),
                    MarketId = o.Symbol,
                    MarketName = o.Symbol,
                    OpenPrice = Convert.ToDecimal(o.OpenPrice),
                    OpenTimestamp = o.OpenTime.FromServerTime(client),
                    ClosePrice = Convert.ToDecimal(o.ClosePrice),
                    CloseTimestamp = o.CloseTime.FromServerTime(client),
                    StopPrice = o.StopLoss > 0 ? Convert.ToDecimal(o.StopLoss) : null,
                    LimitPrice = o.TakeProfit > 0 ? Convert.ToDecimal(o.TakeProfit) : null,
                    ProfitOrLoss = Convert.ToDecimal(o.DealInternalOut?.Profit ?? o.Profit),
                    CurrencyCode = client.AccountCurrency,
                    TradeDirection = o.OrderType == OrderType.Buy ? TradeDirection.Buy : TradeDirection.Sell,
                    TradeStatus = TradeStatus.Closed,
                    ProductType = info.CalcMode == CalculationMode.FOREX ? ProductType.CFD_FX : ProductType.CFD,
                    ExecutionProvider = executionSettings.GetExecutionProvider(),
                    Quantity = Convert.ToDecimal(o.Lots),
                    BetPer = info.ToBetPer(),
                    QuantityConversionFactor = info.ToQcf(),
                    CurrentPrice = Convert.ToDecimal(o.ClosePrice),
                    UserId = userSettings.GetUserId()
                };
            }).ToList().AsEnumerable();
    });
}
