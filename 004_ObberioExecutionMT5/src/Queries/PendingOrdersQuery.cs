/*
 * Lists the account's pending MT5 orders from the client's opened orders, or one of them by
 * ticket, mapping each to an OrderModel with its symbol's info. Both methods are cold: every
 * subscription reads the client's orders and awaits the execution account username again.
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
/// The account's pending orders (the limit and stop types) as the server holds them.
/// </summary>
internal class PendingOrdersQuery : IOrderPositionQuery
{
    private readonly ApiConnectionManager apiConnectionManager;
    private readonly IExecutionSettings executionSettings;

    public PendingOrdersQuery(ApiConnectionManager apiConnectionManager, IExecutionSettings executionSettings)
    {
        this.apiConnectionManager = apiConnectionManager;
        this.executionSettings = executionSettings;
    }

    public IObservable<IEnumerable<OrderModel>> Get() => Observable.FromAsync(async () =>
    {
        var client = apiConnectionManager.GetClient();
        var username = await executionSettings.GetExecutionAccountUsername().ConfigureAwait(false);
        // ToList materializes the orders inside the async call, so the client is read at subscribe
        // time, not when the result is enumerated.
        return client.GetOpenedOrders().Where(IsPending).Select(o => ToModel(client, o, username)).ToList().AsEnumerable();
    });

    /// <summary>
    /// Throws on subscribe if no pending order has this ticket.
    /// </summary>
    public IObservable<OrderModel> Get(string orderId) => Observable.FromAsync(async () =>
    {
        var client = apiConnectionManager.GetClient();
        var username = await executionSettings.GetExecutionAccountUsername().ConfigureAwait(false);
        // A non-numeric id makes Convert.ToInt64 throw, and like a missing ticket it reaches the
        // subscriber as OnError.
        return ToModel(client, client.GetOpenedOrders().First(o => IsPending(o) && o.Ticket == Convert.ToInt64(orderId)), username);
    });

    /// <summary>
    /// Every order type other than market Buy and Sell counts as pending.
    /// </summary>
    private static bool IsPending(Order order) => order.OrderType != OrderType.Buy && order.OrderType != OrderType.Sell;

    private OrderModel ToModel(MT5API client, Order order, string username)
    {
        var info = client.Symbols.GetInfo(order.Symbol);
        // Direction is Buy only for BuyLimit and BuyStop, and OrderType is Limit only for the two
        // limit types. Any other pending type falls to Sell and Stop, so SellStop maps to Sell and
        // Stop. A stop or limit of 0 becomes null. The account id is the username from settings,
        // not the client's login.
        return new OrderModel
        {
            OrderId = order.Ticket.ToString(),
            MarketId = order.Symbol,
            MarketName = order.Symbol,
            OrderPrice = Convert.ToDecimal(order.OpenPrice),
            ExecutionAccountId = username,
            TradeDirection = order.OrderType == OrderType.BuyLimit || order.OrderType == OrderType.BuyStop ? TradeDirection.Buy : TradeDirection.Sell,
            OrderType = order.OrderType == OrderType.BuyLimit || order.OrderType == OrderType.SellLimit ? Domain.Enums.OrderType.Limit : Domain.Enums.OrderType.Stop,
            OrderTimestamp = order.OpenTime.FromServerTime(client),
            ExecutionProvider = executionSettings.GetExecutionProvider(),
            StopPrice = order.StopLoss > 0 ? Convert.ToDecimal(order.StopLoss) : null,
            LimitPrice = order.TakeProfit > 0 ? Convert.ToDecimal(order.TakeProfit) : null,
            Quantity = Convert.ToDecimal(order.Lots),
            TradeStatus = TradeStatus.Active,
            BetPer = info.ToBetPer(),
            QuantityConversionFactor = info.ToQcf(),
            CurrencyCode = order.Symbol.ToCurrencyCode(info)
        };
    }
}
