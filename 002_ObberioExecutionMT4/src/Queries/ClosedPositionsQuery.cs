/*
 * Turns the MT4 order history around the server's current time into TradeItemModels for closed
 * trades and cancelled pending orders, cached per execution provider. Get hands
 * GetRemoteClosedTrades to GetAndFetchLatest. That method downloads the history synchronously as
 * soon as it is called and wraps the finished list in Observable.Return, so the download is
 * complete before any subscriber sees a value. Each order is mapped using the shared client's
 * symbol data and account currency, plus the user id from the user settings.
 */
using Akavache;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;
using Obberio.Domain.Enums;
using Obberio.Execution.MT4.Extensions;
using Obberio.Execution.MT4.Services;
using System;
using Obberio.Infrastructure;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using TradingAPI.MT4Server;
using TradeDirection = Obberio.Domain.Enums.EnuTradeDirection;
using TradeStatus = Obberio.Domain.Enums.EnuTradeStatus;

namespace Obberio.Execution.MT4.Queries
{
    internal class ClosedPositionsQuery : IClosedPositionQuery
    {
        private readonly IBlobCache cache;

        private readonly IExecutionSettings executionSettings;

        private readonly IUserSettings userSettings;

        private readonly QuoteConnectionManager quoteConnectionManager;

        public ClosedPositionsQuery(IBlobCache cache, IExecutionSettings executionSettings, IUserSettings userSettings, QuoteConnectionManager quoteConnectionManager)
        {
            this.cache = cache;
            this.executionSettings = executionSettings;
            this.userSettings = userSettings;
            this.quoteConnectionManager = quoteConnectionManager;
        }

        public IObservable<IEnumerable<TradeItemModel>> Get()
        {
            var key = $"api/trades/closed?executionProvider={executionSettings.GetExecutionProvider()}";

            return cache.GetAndFetchLatest(key, GetRemoteClosedTrades);
        }

        private IObservable<IEnumerable<TradeItemModel>> GetRemoteClosedTrades()
        {
            var quoteClient = quoteConnectionManager.GetClient();

            var utcTime = quoteClient.ServerTime;
            // A ServerTime of DateTime.MinValue is treated as no server time yet, and an empty
            // list is returned instead of downloading.
            if (utcTime == DateTime.MinValue)
            {
                return Observable.Return(Array.Empty<TradeItemModel>());
            }

            // The window runs from 30 days before to one day after the server time, so a server
            // time T gives the range T minus 30 days to T plus 1 day, both in server time.
            var orders = quoteClient.DownloadOrderHistory(utcTime.AddDays(-30), utcTime.AddDays(1));
            // Orders with an empty symbol, or a symbol the client does not hold, are dropped
            // before mapping, so GetAccessibleSymbol is only asked for symbols that HasSymbol
            // accepted.
            return Observable.Return(orders.Where(x => !string.IsNullOrEmpty(x.Symbol) && quoteClient.HasSymbol(x.Symbol))
                .Select(x =>
                {
                    // This symbol's data decides the trade's product type (Forex profit mode gives
                    // Cfd, any other SpreadBet), BetPer and quantity conversion factor.
                    var symbol = quoteClient.GetAccessibleSymbol(x.Symbol);

                    // Id and CloseId both carry the ticket, CurrentPrice repeats the close price,
                    // and zero stop-loss or take-profit values become null. Times go through
                    // FromServerTime, and every order type other than Buy, BuyLimit and BuyStop
                    // counts as Sell.
                    var tradeItemModel = new TradeItemModel
                    {
                        Id = x.Ticket.ToString(),
                        CloseId = x.Ticket.ToString(),

                        MarketId = x.Symbol,
                        MarketName = x.Symbol,

                        OpenPrice = Convert.ToDecimal(x.OpenPrice),
                        OpenTimestamp = x.OpenTime.FromServerTime(quoteClient),
                        ClosePrice = Convert.ToDecimal(x.ClosePrice),
                        CloseTimestamp = x.CloseTime.FromServerTime(quoteClient),

                        StopPrice = x.StopLoss == 0 ? null : Convert.ToDecimal(x.StopLoss),
                        LimitPrice = x.TakeProfit == 0 ? null : Convert.ToDecimal(x.TakeProfit),

                        ProfitOrLoss = Convert.ToDecimal(x.Profit),

                        CurrencyCode = quoteClient.Account.currency,

                        TradeDirection = (x.Type == Op.Buy || x.Type == Op.BuyLimit || x.Type == Op.BuyStop) ? TradeDirection.Buy : TradeDirection.Sell,
                        // The history also holds the pending orders that were cancelled, under their pending type.
                        TradeStatus = x.Type == Op.Buy || x.Type == Op.Sell ? TradeStatus.Closed : TradeStatus.CanceledPendingOrder,

                        ProductType = (symbol.Value.ProfitMode == ProfitMode.Forex) ? ProductType.Cfd : ProductType.SpreadBet,
                        ExecutionProvider = executionSettings.GetExecutionProvider(),

                        Quantity = Convert.ToDecimal(x.Lots),

                        BetPer = symbol.Value.ToBetPer(),
                        QuantityConversionFactor = symbol.Value.ToQcf(),

                        CurrentPrice = Convert.ToDecimal(x.ClosePrice),
                        UserId = userSettings.GetUserId()
                    };

                    return tradeItemModel;
                }).ToList());
        }
    }
}
