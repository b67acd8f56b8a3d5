/*
 * Keeps a per-ticket cache of the MT5 account's open positions and pending orders and pushes the
 * whole sorted list through one subject. Three feeds from the connection manager drive it.
 * Connecting and each order update rebuild the cache from the server's opened orders, while a
 * quote refreshes only the orders on the quoted symbol. A subscriber first gets a snapshot built
 * when it subscribes, then the subject's pushes. No ticket is ever removed from the cache; tickets
 * the server no longer lists stay in it, marked closed or cancelled.
 */
using System.Collections.Concurrent;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using mtapi.mt5;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Streaming;
using Obberio.Execution.MT5.Extensions;
using Obberio.Execution.MT5.Services;
using Obberio.Infrastructure;
using OrderType = mtapi.mt5.OrderType;
using TradeDirection = Obberio.Domain.Enums.EnuTradeDirection;
using TradeStatus = Obberio.Domain.Enums.EnuTradeStatus;

namespace Obberio.Execution.MT5.Stream;

/// <summary>
/// The account's open positions and pending orders, one model per ticket, pushed as whole lists:
/// a snapshot from the server on connecting and on each order update, and the price and profit of
/// the orders on a quote's symbol.
/// </summary>
internal class TradeStream : ITradeStream, IDisposable
{
    private readonly ApiConnectionManager apiConnectionManager;
    private readonly IExecutionSettings executionSettings;
    private readonly IUserSettings userSettings;
    /// <summary>
    /// A hot subject: anything pushed before a caller subscribes is lost to it, which is why
    /// Subscribe prepends a fresh snapshot.
    /// </summary>
    private readonly Subject<IEnumerable<TradeItemModel>> observer = new Subject<IEnumerable<TradeItemModel>>();
    /// <summary>
    /// Entries are only added or overwritten, never removed, so the list holds every ticket seen
    /// while this instance lives.
    /// </summary>
    private readonly ConcurrentDictionary<long, TradeItemModel> cache = new ConcurrentDictionary<long, TradeItemModel>();
    private readonly IDisposable subscriptions;

    public TradeStream(ApiConnectionManager apiConnectionManager, IExecutionSettings executionSettings, IUserSettings userSettings)
    {
        this.apiConnectionManager = apiConnectionManager;
        this.executionSettings = executionSettings;
        this.userSettings = userSettings;
        // The feeds are subscribed as soon as the stream is constructed, not on the first
        // Subscribe, and stay live until Dispose.
        subscriptions = new System.Reactive.Disposables.CompositeDisposable(
            apiConnectionManager.Connected.Subscribe(_ => observer.OnNext(SendSnapshot())),
            apiConnectionManager.OrderUpdated.Subscribe(_ => observer.OnNext(SendSnapshot())),
            apiConnectionManager.Quotes.Subscribe(OnQuote));
    }

    /// <summary>
    /// A new subscriber gets a snapshot at subscribe time, then the live pushes.
    /// </summary>
    public IObservable<IEnumerable<TradeItemModel>> Subscribe() =>
        Observable.Defer(() => Observable.Return(SendSnapshot())).Concat(observer);

    public Task Unsubscribe() => Task.CompletedTask;

    public void Dispose() => subscriptions.Dispose();

    private IEnumerable<TradeItemModel> SendSnapshot()
    {
        var client = apiConnectionManager.GetClient();
        // With no connected client the cache is returned as it stands, so a new subscriber still
        // sees the last known rows.
        if (client == null || !client.Connected)
        {
            return Sorted(cache.Values);
        }

        var opened = client.GetOpenedOrders();
        foreach (var order in opened)
        {
            cache[order.Ticket] = ToModel(client, order);
            // Subscribes the client to each symbol that has an order, so quotes for it can reach
            // OnQuote and reprice the order.
            client.Subscribe(order.Symbol);
        }

        // A ticket no longer open stays as closed or cancelled, so a tab that subscribes later
        // still drops its row.
        foreach (var item in cache.Where(c => opened.All(o => o.Ticket != c.Key)).Select(c => c.Value))
        {
            // The status is set on the cached object itself and set again on every later snapshot.
            item.TradeStatus = item.IsOrder ? TradeStatus.CanceledPendingOrder : TradeStatus.Closed;
        }

        return Sorted(cache.Values);
    }

    private void OnQuote(ApiQuoteUpdate update)
    {
        var client = apiConnectionManager.GetClient();
        // Ticks for symbols without a cached row return early, so opened orders are fetched only
        // for relevant quotes.
        if (update?.Quote == null || client == null || !client.Connected || cache.Values.All(c => c.MarketId != update.Quote.Symbol))
        {
            return;
        }

        // Only orders still open are rebuilt; closed or cancelled rows on the same symbol keep
        // their status.
        foreach (var order in client.GetOpenedOrders().Where(o => o.Symbol == update.Quote.Symbol))
        {
            cache[order.Ticket] = ToModel(client, order);
        }

        // Pushes the full list, not only the rows that changed.
        observer.OnNext(Sorted(cache.Values));
    }

    /// <summary>
    /// A pending order that filled keeps its ticket and comes as an active trade, which the
    /// pending tab drops and the open tab lists.
    /// </summary>
    private TradeItemModel ToModel(MT5API client, Order order)
    {
        var info = client.Symbols.GetInfo(order.Symbol);
        // Every type other than a market Buy or Sell counts as a pending order.
        var isOrder = order.OrderType != OrderType.Buy && order.OrderType != OrderType.Sell;
        // A BuyLimit ticket 42 cached with IsOrder true that now comes back as Buy gets filled
        // true, so it becomes Active; on the next quote the cached Active keeps it Active. A
        // position first seen as a market order stays Open.
        var filled = !isOrder && cache.TryGetValue(order.Ticket, out var cached) && (cached.IsOrder || cached.TradeStatus == TradeStatus.Active);
        // Sell, SellLimit, SellStop and any other type map to Sell.
        var isBuy = order.OrderType == OrderType.Buy || order.OrderType == OrderType.BuyLimit || order.OrderType == OrderType.BuyStop;
        return new TradeItemModel
        {
            Id = $"{order.Ticket}",
            Quantity = Convert.ToDecimal(order.Lots),
            TradeDirection = isBuy ? TradeDirection.Buy : TradeDirection.Sell,
            CurrentPrice = order.ClosePrice > 0 ? Convert.ToDecimal(order.ClosePrice) : null,
            MarketName = order.Symbol,
            UserId = userSettings.GetUserId(),
            OpenTimestamp = order.OpenTime.FromServerTime(client),
            TradeStatus = isOrder ? TradeStatus.PendingOrder : filled ? TradeStatus.Active : TradeStatus.Open,
            StopPrice = order.StopLoss > 0 ? Convert.ToDecimal(order.StopLoss) : null,
            LimitPrice = order.TakeProfit > 0 ? Convert.ToDecimal(order.TakeProfit) : null,
            OpenPrice = Convert.ToDecimal(order.OpenPrice),
            ProfitOrLoss = isOrder ? null : Convert.ToDecimal(order.Profit),
            ExecutionProvider = executionSettings.GetExecutionProvider(),
            BetPer = info.ToBetPer(),
            QuantityConversionFactor = info.ToQcf(),
            CurrencyCode = client.AccountCurrency,
            MarketId = order.Symbol,
            ProductType = info.CalcMode == CalculationMode.FOREX ? ProductType.CFD_FX : ProductType.CFD,
            IsOrder = isOrder,
        };
    }

    /// <summary>
    /// ToList fixes which items the list holds and their order, by market name and then open time,
    /// but the items are the cached objects themselves, so later status changes in SendSnapshot
    /// show through in lists already pushed.
    /// </summary>
    private static IEnumerable<TradeItemModel> Sorted(IEnumerable<TradeItemModel> items) =>
        items.OrderBy(v => v.MarketName).ThenBy(v => v.OpenTimestamp).ToList();
}
