/*
 * Loads one open MT4 order by its ticket number and maps it into an EditTradeModel for editing.
 * Get wraps GetPosition in an observable, so the lookup runs on each subscription. GetPosition
 * reads the order and its symbol info from the shared quote client and fills the model. The
 * account username comes from execution settings.
 */
using System.Reactive.Linq;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.Domain.Queries;
using Obberio.Execution.MT4.Extensions;
using Obberio.Execution.MT4.Services;
using Obberio.Infrastructure;
using TradingAPI.MT4Server;
using TradeDirection = Obberio.Domain.Enums.EnuTradeDirection;
using TradeStatus = Obberio.Domain.Enums.EnuTradeStatus;

namespace Obberio.Execution.MT4.Queries;

internal class OpenPositionQuery : IOpenPositionQuery
{
    private readonly QuoteConnectionManager quoteConnectionManager;
    private readonly IExecutionSettings executionSettings;

    public OpenPositionQuery(
        QuoteConnectionManager quoteConnectionManager,
        IExecutionSettings executionSettings)
    {
        this.quoteConnectionManager = quoteConnectionManager;
        this.executionSettings = executionSettings;
    }

    public IObservable<EditTradeModel?> Get(string tradeId)
    {
        // The trade id must be a numeric ticket; the conversion runs inside the lambda, at
        // subscription time.
        return Observable.FromAsync(() => this.GetPosition(Convert.ToInt32(tradeId)));
    }

    private async Task<EditTradeModel?> GetPosition(int ticket)
    {
        // The quantity conversion factor is fixed at 1 here, unlike MarketDetailQuery, which
        // derives it from symbol info.
        var qcf = 1;
        QuoteClient client = this.quoteConnectionManager.GetClient();

        Order openOrder = client.GetOpenedOrder(ticket);
        SymbolInfo symbolInfo = client.GetSymbolInfo(openOrder.Symbol);

        // Only Op.Buy maps to Long, and every other order type maps to Short. Stop and limit are
        // set only for prices above 0. BetPer is 1 / ContractSize, so 100000 gives 0.00001, and a
        // zero contract size throws DivideByZeroException. The currency comes from the account,
        // not the symbol. The status is always Active, since the order was read from the open
        // list.
        var model = new EditTradeModel
        {
            Id = openOrder.Ticket.ToString(),
            MarketId = openOrder.Symbol,
            MarketName = openOrder.Symbol,
            OpenPrice = Convert.ToDecimal(openOrder.OpenPrice),
            ExecutionAccountId = await this.executionSettings.GetExecutionAccountUsername().ConfigureAwait(false),
            TradeDirection = openOrder.Type == Op.Buy ? TradeDirection.Long : TradeDirection.Short,
            OpenDateTimeUtc = openOrder.OpenTime.FromServerTime(client),
            Stop = openOrder.StopLoss > 0
                ? new StopModel { TriggerPrice = Convert.ToDecimal(openOrder.StopLoss) }
                : null,
            Limit = openOrder.TakeProfit > 0
                ? new LimitModel
                {
                    TriggerPrice = Convert.ToDecimal(openOrder.TakeProfit)
                }
                : null,
            Quantity = Convert.ToDecimal(openOrder.Lots),
            TradeStatus = TradeStatus.Active,
            CurrencyCode = client.Account.currency,
            BetPer = decimal.One / Convert.ToDecimal(symbolInfo.ContractSize),
            QuantityConversionFactor = qcf,
            ProductType = symbolInfo.ProfitMode == ProfitMode.Currency ? ProductType.CFD : ProductType.Spreadbet,
            ProfitOrLoss = Convert.ToDecimal(openOrder.Profit)
        };


        return model;
    }
}
