/*
 * Reads pending limit and stop orders from the MT4 quote client and maps each one to an
 * OrderModel. Results are served through Akavache's GetAndFetchLatest, so cached data can be
 * delivered before a fresh remote read. The list and the single-order fetches use separate cache
 * keys. Both paths get the client from the connection manager and the provider and username from
 * execution settings. Both paths share the direction and type mapping helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Akavache;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.Domain.Queries;
using Obberio.Execution.MT4.Extensions;
using Obberio.Execution.MT4.Services;
using Obberio.Infrastructure;
using TradingAPI.MT4Server;
using TradeDirection = Obberio.Domain.Enums.EnuTradeDirection;
using TradeStatus = Obberio.Domain.Enums.EnuTradeStatus;

namespace Obberio.Execution.MT4.Queries
{
    internal class PendingOrdersQuery : IOrderPositionQuery
    {
        private readonly QuoteConnectionManager quoteConnectionManager;
        private readonly IExecutionSettings executionSettings;
        private readonly IBlobCache cache;

        public PendingOrdersQuery(QuoteConnectionManager quoteConnectionManager, IExecutionSettings executionSettings, IBlobCache cache)
        {
            this.quoteConnectionManager = quoteConnectionManager;
            this.executionSettings = executionSettings;
            this.cache = cache;
        }

        public IObservable<IEnumerable<OrderModel>> Get()
        {
            // GetAndFetchLatest may emit twice, first the cached list if one exists and then the
            // freshly fetched one, so subscribers must accept more than one value.
            return cache.GetAndFetchLatest("api/order?status=pending", async () =>
            {
                return await GetRemotePendingOrders();
            });
        }

        public IObservable<OrderModel> Get(string orderId)
        {
            return cache.GetAndFetchLatest("api/order/" + orderId, async () =>
            {
                // The id is parsed inside the fetch function, so a non-numeric id fails there
                // rather than at the call.
                return await GetRemotePendingOrder(Convert.ToInt32(orderId));
            });
        }

        private async Task<IEnumerable<OrderModel>> GetRemotePendingOrders()
        {
            var executionProvider = executionSettings.GetExecutionProvider();
            var executionUsername = await executionSettings.GetExecutionAccountUsername().ConfigureAwait(false);
            var quoteClient = quoteConnectionManager.GetClient();
            // The filter keeps only the four pending types, so GetDirection and GetOrderType never
            // receive a market Buy or Sell from this path. The Select is left lazy, so symbol
            // lookups and mapping run whenever the caller enumerates the result.
            return quoteClient
                .GetOpenedOrders()
                .Where(x => x.Type == Op.BuyLimit || x.Type == Op.BuyStop ||
                            x.Type == Op.SellStop || x.Type == Op.SellLimit)
                .ToArray()
                .Select(x =>
                {
                    // Symbol info supplies the bet-per, quantity conversion factor and currency
                    // code, so one lookup is made per order.
                    var symbolInfo = quoteClient.GetSymbolInfo(x.Symbol);
                    // A stop loss or take profit of 0 means none is set and becomes null; e.g.
                    // StopLoss 1.2345 becomes 1.2345m, StopLoss 0 becomes null.
                    var model = new OrderModel
                    {
                        OrderId = x.Ticket.ToString(),
                        MarketId = x.Symbol,
                        MarketName = x.Symbol,
                        OrderPrice = Convert.ToDecimal(x.OpenPrice),
                        ExecutionAccountId = executionUsername,
                        TradeDirection = GetDirection(x),
                        OrderType = GetOrderType(x),
                        OrderTimestamp = x.OpenTime.FromServerTime(quoteClient),
                        ExecutionProvider = executionProvider,
                        StopPrice = x.StopLoss > 0 ? Convert.ToDecimal(x.StopLoss) : null,
                        LimitPrice = x.TakeProfit > 0 ? Convert.ToDecimal(x.TakeProfit) : null,
                        Quantity = Convert.ToDecimal(x.Lots),
                        TradeStatus = TradeStatus.Active,
                        BetPer = symbolInfo.ToBetPer(),
                        QuantityConversionFactor = symbolInfo.ToQcf(),
                        CurrencyCode = x.Symbol.ToCurrencyCode(symbolInfo)
                    };

                    return model;
                });
        }

        private async Task<OrderModel> GetRemotePendingOrder(int ticket)
        {
            var executionProvider = executionSettings.GetExecutionProvider();
            var executionUsername = await executionSettings.GetExecutionAccountUsername().ConfigureAwait(false);
            var currencyCode = executionSettings.GetExecutionAccountCurrencyCode();
            var quoteClient = quoteConnectionManager.GetClient();
            // Unlike the list path, no type filter runs here, so a ticket for a market Buy or Sell
            // reaches GetOrderType, which throws.
            var order = quoteClient.GetOpenedOrder(ticket);
            // Unlike the list path, the currency code comes from account settings rather than
            // the symbol.
            var symbolInfo = quoteClient.GetSymbolInfo(order.Symbol);
            return new OrderModel
            {
                OrderId = order.Ticket.ToString(),
                MarketId = order.Symbol,
                MarketName = order.Symbol,
                OrderPrice = Convert.ToDecimal(order.OpenPrice),
                OrderType = GetOrderType(order),
                ExecutionAccountId = executionUsername,
                TradeDirection = GetDirection(order),
                OrderTimestamp = order.OpenTime.FromServerTime(quoteClient),
                ExecutionProvider = executionProvider,
                StopPrice = order.StopLoss > 0 ? Convert.ToDecimal(order.StopLoss) : null,
                LimitPrice = order.TakeProfit > 0 ? Convert.ToDecimal(order.TakeProfit) : null,
                Quantity = Convert.ToDecimal(order.Lots),
                TradeStatus = TradeStatus.Active,
                CurrencyCode = currencyCode,
                BetPer = symbolInfo.ToBetPer(),
                QuantityConversionFactor = symbolInfo.ToQcf()
            };
        }

        /// <summary>
        /// Buy limits and buy stops map to Buy, and sell limits and sell stops map to Sell; any
        /// other MT4 operation throws.
        /// </summary>
        private TradeDirection GetDirection(Order order)
        {
            switch (order.Type)
            {
                case Op.BuyLimit:
                case Op.BuyStop:
                    return TradeDirection.Buy;
                case Op.SellLimit:
                case Op.SellStop:
                    return TradeDirection.Sell;
                default:
                    throw new Exception($"Direction {order.Type} not supported");
            }
        }

        /// <summary>
        /// Both limit types map to OrderType.StopLimit and both stop types to OrderType.Stop; any
        /// other type falls out of the switch and throws.
        /// </summary>
        private OrderType GetOrderType(Order order)
        {
            switch (order.Type)
            {
                case Op.BuyLimit:
                case Op.SellLimit:
                    return OrderType.StopLimit;
                case Op.BuyStop:
                case Op.SellStop:
                    return OrderType.Stop;
            }

            throw new Exception($"Order type {order.Type} not supported");
        }
    }
}
