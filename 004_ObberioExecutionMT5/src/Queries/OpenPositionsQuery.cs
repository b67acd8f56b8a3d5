/*
 * Looks up one open MT5 position by its ticket and maps it into an edit-trade model. Get wraps
 * GetPosition in an observable that runs the lookup when subscribed, after parsing the ticket
 * string to a long. The client's open orders are searched for that ticket, and the symbol info
 * supplies the description, contract size and calculation mode. The open time is shifted from
 * server time to UTC, and a stop or take-profit of zero becomes a null model.
 */
using Obberio.Domain.DomainEntities;
using System.Reactive.Linq;
using mtapi.mt5;
using Obberio.Domain.Queries;
using Obberio.Execution.MT5.Extensions;
using Obberio.Execution.MT5.Services;
using Obberio.Infrastructure;
using Obberio.Domain.Enums;
using ProductType = Obberio.Domain.DomainEntities.ProductType;
using OrderType = mtapi.mt5.OrderType;
using TradeDirection = Obberio.Domain.Enums.EnuTradeDirection;
using TradeStatus = Obberio.Domain.Enums.EnuTradeStatus;

namespace Obberio.Execution.MT5.Queries;
internal class OpenPositionsQuery : IOpenPositionQuery
{
    private readonly ApiConnectionManager apiConnectionManager;
    private readonly IExecutionSettings executionSettings;

    public OpenPositionsQuery(ApiConnectionManager apiConnectionManager,
                              IExecutionSettings executionSettings)
    {
        this.apiConnectionManager = apiConnectionManager;
        this.executionSettings = executionSettings;
    }

    public IObservable<EditTradeModel> Get(string tradeId) => Observable.FromAsync(() => GetPosition(Convert.ToInt64(tradeId)));

    private async Task<EditTradeModel> GetPosition(long ticket)
    {
        // The quantity factor is fixed at 1 for every position; BetPer carries the contract size
        // instead.
        var qcf = 1;
        var client = apiConnectionManager.GetClient(false);
        // First throws when no open order has this ticket.
        var openOrder = client.GetOpenedOrders(OrderSort.NONE, true).First(o => o.Ticket == ticket);
        var symbolInfo = client.Symbols.GetInfo(openOrder.Symbol);
        // BetPer is 1 / ContractSize, so 100000 gives 0.00001. Profit and currency come straight
        // from the server and the account, and CURRENCY calculation mode maps to Cfds while every
        // other mode maps to SpreadBet.
        return new EditTradeModel
        {
            Id = openOrder.Ticket.ToString(),
            MarketId = openOrder.Symbol,
            MarketName = symbolInfo.Description,
            OpenPrice = Convert.ToDecimal(openOrder.OpenPrice),
            ExecutionAccountId = await executionSettings.GetExecutionAccountUsername().ConfigureAwait(false),
            TradeDirection = openOrder.OrderType == OrderType.BUY ? TradeDirection.Buy : TradeDirection.Sell,
            OpenDateTimeUtc = openOrder.OpenTime.FromServerTime(client),
            Stop = openOrder.StopLoss > 0 ? new StopModel { TriggerPrice = Convert.ToDecimal(openOrder.StopLoss) } : null,
            Limit = openOrder.TakeProfit > 0 ? new LimitModel { TriggerPrice = Convert.ToDecimal(openOrder.TakeProfit) } : null,
            Quantity = Convert.ToDecimal(openOrder.Lots),
            TradeStatus = TradeStatus.Opened,
            CurrencyCode = client.AccountCurrency,
            ProfitOrLoss = Convert.ToDecimal(openOrder.Profit),
            BetPer = 1 / Convert.ToDecimal(symbolInfo.ContractSize),
            QuantityConversionFactor = qcf,
            ProductType = symbolInfo.CalcMode == CalculationMode.CURRENCY ? ProductType.Cfds : ProductType.SpreadBet,
        };
    }
}
