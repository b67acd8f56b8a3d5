/*
 * Keeps a ticket-keyed cache of trade models built from an MT4 quote client and pushes lists of
 * them to subscribers. A connection event rebuilds the cache from the server's opened orders,
 * marks tickets that have vanished as closed or cancelled, and adjusts symbol subscriptions. Order
 * updates upsert single entries, and quotes refresh current price and profit. All three feeds are
 * wired in the constructor and publish through one subject, which Subscribe appends after an
 * initial cache read and a fresh snapshot.
 */
using System.Collections.Concurrent;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Obberio.Domain.Enums;
using Obberio.Execution.MT4.Extensions;
using Obberio.Execution.MT4.Services;
using Obberio.Infrastructure.Logging;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Streaming;
using Obberio.Infrastructure;
using TradingAPI.MT4Server;
using TradeDirection = Obberio.Domain.Enums.EnuTradeDirection;
using TradeStatus = Obberio.Domain.Enums.EnuTradeStatus;

namespace Obberio.Execution.MT4.Stream;

internal class TradeStream : ITradeStream, IDisposable
{
    private readonly QuoteConnectionManager quoteConnectionManager;
    private readonly IDebugLogger debugLogger;
    private readonly IExecutionSettings executionSettings;
    private readonly IUserSettings userSettings;
    /// <summary>
    /// Shared output channel that every feed calls OnNext on; Subscribe concatenates it after the
    /// two starting values, so a subscriber only sees pushes made after those values complete.
    /// </summary>
    private readonly Subject<IEnumerable<TradeItemModel>> observer = new Subject<IEnumerable<TradeItemModel>>();
    /// <summary>
    /// Keyed by ticket number and null until an order update or a connected snapshot creates it, so
    /// every reader has to handle null.
    /// </summary>
    private ConcurrentDictionary<int, TradeItemModel>? cache;

    private IDisposable? connectionSubscription;
    private IDisposable? orderSubscription;
    private IDisposable? priceSubscription;

    public TradeStream(QuoteConnectionManager quoteConnectionManager, 
        IDebugLogger debugLogger,
        IExecutionSettings executionSettings,
        IUserSettings userSettings)
    {
        this.quoteConnectionManager = quoteConnectionManager;
        this.debugLogger = debugLogger;
        this.executionSettings = executionSettings;
        this.userSettings = userSettings;
        
        // Feeds start here, so events can fill the cache before anyone calls Subscribe.
        SetupConnectionSubscription();
        SetupPriceSubscription();
        SetupOrderSubscription();
    }
    
    public IObservable<IEnumerable<TradeItemModel>> Subscribe()
    {
        // Each subscriber gets the cache as it stands (unsorted, possibly empty), then a freshly
        // built snapshot, then live pushes; Defer makes both reads happen at subscription time
        // rather than when Subscribe is called.
        return Observable.Defer(this.GetCurrentItems)
            .Concat(Observable.Defer(() =>
                Observable.Return(SendSnapshot())))
            .Concat(observer);
    }

    public Task Unsubscribe()
    {
        return Task.CompletedTask;
    }

    public void Dispose()
    {
        connectionSubscription?.Dispose();
        priceSubscription?.Dispose();
        orderSubscription?.Dispose();
    }
    
    private void SetupConnectionSubscription()
    {
        // Each connection event pushes a full snapshot, which also reconciles closed tickets and
        // symbol subscriptions.
        connectionSubscription = this.quoteConnectionManager.Connected
            .Subscribe(_ => this.observer.OnNext(this.SendSnapshot()));
    }
    
    private void SetupPriceSubscription()
    {
        priceSubscription = this.quoteConnectionManager.Quotes
            .Subscribe(OnPrice);
    }
    
    private void SetupOrderSubscription()
    {
        orderSubscription = this.quoteConnectionManager.OrderUpdated
            .Subscribe(OnOrder);
    }

    private void OnOrder(QuoteClientUpdate<OrderUpdateEventArgs> orderUpdate)
    {
        // Updates whose status can't be mapped are dropped, as are orders with an inaccessible
        // symbol or a type that has no direction.
        var status = orderUpdate.Update.ToTradeStatus();
        if (status == null) return;

        var client = this.quoteConnectionManager.GetClient();
        if (client == null) return;

        if (this.cache == null)
        {
            this.cache = new ConcurrentDictionary<int, TradeItemModel>();
        }

        this.cache.TryGetValue(orderUpdate.Update.Order.Ticket, out var tradeItem);
        var order = orderUpdate.Update.Order;

        var symbol = client.GetAccessibleSymbol(order.Symbol);
        if (symbol == null) return;

        var direction = ToTradeDirection(order.Type);
        if (direction == null) return;

        // Unlike BuildSnapshot, the status comes from the update and CloseTimestamp is set;
        // CurrentPrice uses ClosePrice only above 0.01 (so 0.0 gives null), while stop and limit
        // only need to be positive.
        var model = new TradeItemModel
        {
            Id = $"{order.Ticket}",
            Quantity = Convert.ToDecimal(order.Lots),
            TradeDirection = direction.Value,
            CurrentPrice = order.ClosePrice > 0.01 ? Convert.ToDecimal(order.ClosePrice) : null,
            MarketName = order.Symbol,
            UserId = this.userSettings.GetUserId(),
            OpenTimestamp = order.OpenTime.FromServerTime(client),
            CloseTimestamp = order.CloseTime.FromServerTime(client),
            TradeStatus = status.Value,
            StopPrice = order.StopLoss > 0 ? Convert.ToDecimal(order.StopLoss) : null,
            LimitPrice = order.TakeProfit > 0 ? Convert.ToDecimal(order.TakeProfit) : null,
            OpenPrice = Convert.ToDecimal(order.OpenPrice),
            ProfitOrLoss = Convert.ToDecimal(order.Profit),
            ExecutionProvider = this.executionSettings.GetExecutionProvider(),
            BetPer = symbol.Value.ToBetPer(),
            QuantityConversionFactor = symbol.Value.ToQcf(),
            CurrencyCode = client.Account.currency,
            MarketId = order.Symbol,
            ProductType = symbol.Value.ProfitMode == ProfitMode.Forex ? ProductType.SpreadBetting : ProductType.Cfd,
            IsOrder = IsOrder(orderUpdate.Update.Order.Type),
        };

        // Replaces any earlier model for the ticket wholesale, then publishes the whole cache
        // sorted by market name and then open time.
        this.cache.AddOrUpdate(orderUpdate.Update.Order.Ticket, model, (_, _) => model);
        this.observer.OnNext(this.cache.Values.OrderBy(v => v.MarketName).ThenBy(v => v.OpenTimestamp).ToList());
    }

    private IEnumerable<TradeItemModel> SendSnapshot()
    {
        var client = this.quoteConnectionManager.GetClient();
        
        // Without a connected client, only the existing cache is returned, sorted.
        if (client == null || !client.Connected)
        {
            return this.GetCachedItems();
        }
        
        if (this.cache == null)
        {
            this.cache = new ConcurrentDictionary<int, TradeItemModel>();
        }
        
        // Any failure while building falls back to the cache, and entries upserted before the
        // failure stay in it.
        try
        {
            return this.BuildSnapshot(client);
        }
        catch
        {
            return this.GetCachedItems();
        }
    }

    private IEnumerable<TradeItemModel> BuildSnapshot(QuoteClient client)
    {
        // Materialised once so that the closed-ticket check below compares against the same list.
        var openedOrders = client.GetOpenedOrders().ToList();
        
        foreach (var order in openedOrders)
        {
            this.debugLogger.WriteLine($"Processing open order {order} {order.Profit}");
            
            var symbol = client.GetAccessibleSymbol(order.Symbol);
            if (symbol == null) continue;
            var direction = ToTradeDirection(order.Type);
            if (direction == null) continue;
            
            // The status is derived from the order type here: the four limit and stop types become
            // PendingOrder and everything else becomes Open.
            var model = new TradeItemModel
            {
                Id = $"{order.Ticket}",
                Quantity = Convert.ToDecimal(order.Lots),
                CurrentPrice = order.ClosePrice > 0.01 ? Convert.ToDecimal(order.ClosePrice) : null,
                TradeDirection = direction.Value,
                MarketName = order.Symbol,
                UserId = this.userSettings.GetUserId(),
                OpenTimestamp = order.OpenTime.FromServerTime(client),
                StopPrice = order.StopLoss > 0 ? Convert.ToDecimal(order.StopLoss) : null,
                LimitPrice = order.TakeProfit > 0 ? Convert.ToDecimal(order.TakeProfit) : null,
                TradeStatus = IsOrder(order.Type) ? TradeStatus.PendingOrder : TradeStatus.Open,
                OpenPrice = Convert.ToDecimal(order.OpenPrice),
                ProfitOrLoss = Convert.ToDecimal(order.Profit),
                ExecutionProvider = this.executionSettings.GetExecutionProvider(),
                BetPer = symbol.Value.ToBetPer(),
                QuantityConversionFactor = symbol.Value.ToQcf(),
                CurrencyCode = client.Account.currency,
                MarketId = order.Symbol,
                ProductType = symbol.Value.ProfitMode == ProfitMode.Forex ? ProductType.SpreadBetting : ProductType.Cfd,
                IsOrder = IsOrder(order.Type),
            };
            
            this.cache.AddOrUpdate(order.Ticket, model, (_, _) => model);
        }
        
        // Cached tickets missing from the opened list are removed and returned with a final
        // status; the keys are copied first so that the set is fixed before removal. For example,
        // with cache {1,2,3} and opened {1,3}, ticket 2 is removed and marked Closed, or
        // CanceledPendingOrder if its status counted as an order.
        var closed = this.cache!.Keys
            .Where(k => !openedOrders.Any(o => o.Ticket == k))
            .ToList()
            .Select(k =>
            {
                if (!this.cache.TryRemove(k, out var item))
                {
                    return null;
                }
                
                item.TradeStatus = IsOrder(item.TradeStatus) ? TradeStatus.CanceledPendingOrder : TradeStatus.Closed;

                return item;
            })
            .Where(i => i != null)
            .ToList()!;

        this.UpdateSubscribedPrices(client, closed);
        
        // The result holds the remaining cache plus the closed items, so subscribers see each
        // closure in this push, and later snapshots no longer include those items because they
        // have left the cache.
        return this.GetCachedItems(closed);
    }

    private void UpdateSubscribedPrices(QuoteClient client, List<TradeItemModel> closed)
    {
        // Every market still in the cache is subscribed again; a closed trade's market is
        // unsubscribed only if no remaining entry uses it, so closing one of two EURUSD trades
        // keeps EURUSD subscribed.
        var openOrPendingMarkets = this.cache!.Values.Select(v => v.MarketId).Distinct().ToList();
        openOrPendingMarkets.ForEach(m => client.Subscribe(m));
        closed.Where(c => !openOrPendingMarkets.Any(o => o == c.MarketId)).ToList().ForEach(c => client.Unsubscribe(c.MarketId));
    }

    private IEnumerable<TradeItemModel> GetCachedItems()
    {
        return this.GetCachedItems(Array.Empty<TradeItemModel>());
    }
    
    private IEnumerable<TradeItemModel> GetCachedItems(IEnumerable<TradeItemModel> additional)
    {
        // Union also drops duplicates by the model's equality, and the result is sorted by market
        // name then open time, or empty when no cache exists.
        return this.cache?.Values
            .Union(additional)
            .OrderBy(v => v.MarketName)
            .ThenBy(v => v.OpenTimestamp)
            .ToList() ?? [];
    }

    /// <summary>
    /// True only for buy/sell limit and buy/sell stop; market buys and sells return false.
    /// </summary>
    private static bool IsOrder(Op operation)
    {
        return operation == Op.OP_SELLLIMIT || operation == Op.OP_BUYLIMIT || operation == Op.OP_SELLSTOP ||
               operation == Op.OP_BUYSTOP;
    }

    /// <summary>
    /// CanceledPendingOrder is included so an entry still counts as an order after cancellation;
    /// so are the statuses the order updates give (Pending, PendingModified, Cancelled).
    /// </summary>
    private static bool IsOrder(TradeStatus? tradeStatus)
    {
        return tradeStatus == TradeStatus.PendingOrder || tradeStatus == TradeStatus.PendingMarketOrder ||
               tradeStatus == TradeStatus.CanceledPendingOrder || tradeStatus == TradeStatus.Pending ||
               tradeStatus == TradeStatus.PendingModified || tradeStatus == TradeStatus.Cancelled;
    }

    /// <summary>
    /// Pending types map to the side they will trade; any other type gives null, which callers use
    /// to skip the order.
    /// </summary>
    private static TradeDirection? ToTradeDirection(Op operation)
    {
        return operation switch
        {
            Op.OP_SELL => TradeDirection.Sell,
            Op.OP_BUY => TradeDirection.Buy,
            Op.OP_BUYLIMIT => TradeDirection.Buy,
            Op.OP_BUYSTOP => TradeDirection.Buy,
            Op.OP_SELLLIMIT => TradeDirection.Sell,
            Op.OP_SELLSTOP => TradeDirection.Sell,
            _ => null,
        };
    }

    private IObservable<IEnumerable<TradeItemModel>> GetCurrentItems()
    {
        // Raw cache values, not sorted.
        return Observable.Return(cache?.Values.AsEnumerable() ?? new List<TradeItemModel>());
    }

    private void OnPrice(QuoteClientUpdate<QuoteEventArgs> update)
    {
        // Quotes that arrive before any cache exists are ignored.
        if (cache == null || update?.Update == null) return;

        var client = this.quoteConnectionManager.GetClient();
        if (client == null || !client.Connected) return;

        // Matching trades are copied to a list before the loop; each is looked up by parsing its
        // Id back to a ticket, and trades the client no longer lists as opened are left unchanged.
        foreach (var trade in this.cache.Values.Where(c => c.MarketId == update.Update.Symbol).ToList())
        {
            try
            {
                var order = client.GetOpenedOrder(Convert.ToInt32(trade.Id));

                if (order == null) continue;

                // Buy-side trades take the bid and sell-side trades the ask, while pending orders
                // get a null profit.
                trade.CurrentPrice = ToTradeDirection(order.Type) == TradeDirection.Buy
                    ? Convert.ToDecimal(update.Update.Bid)
                    : Convert.ToDecimal(update.Update.Ask);
                trade.ProfitOrLoss = IsOrder(order.Type) ? null : Convert.ToDecimal(order.Profit);
            }
            catch
            {
                
            }
        }

        // Publishes the whole cache unsorted after every quote, even when no trade matched the
        // symbol.
        this.observer?.OnNext(this.cache.Values.ToList());
    }
}
