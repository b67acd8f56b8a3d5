/*
 * Bindable row for one trade or signal: identity, market, state, timestamps, prices and profit or
 * loss, each behind SetProperty so a bound row refreshes when any field is changed. The same
 * object serves IProfitable, whose direction maps onto TradeDirection by numeric cast.
 * TradeActionExtensions reads these fields to fill the market, edit and close screens' parameters.
 */
using MvvmHelpers;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.Domain.Extensions;

namespace Obberio.UI.Views.UniversalTrade;

/// <summary>
/// One trade or signal row (TradeItemView): the fields PositionsExtensions copies from a
/// TradeItemModel or a signal; the activity lists update CurrentPrice and ProfitOrLoss live.
/// </summary>
public class TradeItemViewModel : ObservableObject, IProfitable
{
    /// <summary>
    /// Backing fields for the properties below; grouped by type, with no defaults beyond the
    /// language's.
    /// </summary>
    string id, closeId, executionProvider, marketName, marketId, currencyCode, userId;
    TradeDirection tradeDirection;
    TradeStatus tradeStatus;
    ProductType productType;
    DateTime? openTimestamp, closeTimestamp;
    /// <summary>
    /// All nullable, so an unknown price, quantity or P&amp;L stays null rather than showing as 0.
    /// </summary>
    decimal? openPrice, quantity, currentPrice, stopPrice, limitPrice, betPer, quantityConversionFactor, profitOrLoss;

    /// <summary>
    /// Passed as TradeId to the edit and close screens.
    /// </summary>
    public string Id { get => id; set => SetProperty(ref id, value); }
    public string CloseId { get => closeId; set => SetProperty(ref closeId, value); }
    /// <summary>
    /// Sent with the market and close screens so they address the account that holds the trade.
    /// </summary>
    public string ExecutionProvider { get => executionProvider; set => SetProperty(ref executionProvider, value); }
    public string MarketName { get => marketName; set => SetProperty(ref marketName, value); }
    public string MarketId { get => marketId; set => SetProperty(ref marketId, value); }
    public string CurrencyCode { get => currencyCode; set => SetProperty(ref currencyCode, value); }
    public string UserId { get => userId; set => SetProperty(ref userId, value); }
    /// <summary>
    /// The IProfitable view below reads and writes this same value through a cast, so both stay in
    /// step.
    /// </summary>
    public TradeDirection TradeDirection { get => tradeDirection; set => SetProperty(ref tradeDirection, value); }
    public TradeStatus TradeStatus { get => tradeStatus; set => SetProperty(ref tradeStatus, value); }
    public ProductType ProductType { get => productType; set => SetProperty(ref productType, value); }
    public DateTime? OpenTimestamp { get => openTimestamp; set => SetProperty(ref openTimestamp, value); }
    public DateTime? CloseTimestamp { get => closeTimestamp; set => SetProperty(ref closeTimestamp, value); }
    public decimal? OpenPrice { get => openPrice; set => SetProperty(ref openPrice, value); }
    /// <summary>
    /// The close screen receives 0 when this is null.
    /// </summary>
    public decimal? Quantity { get => quantity; set => SetProperty(ref quantity, value); }
    public decimal? CurrentPrice { get => currentPrice; set => SetProperty(ref currentPrice, value); }
    public decimal? StopPrice { get => stopPrice; set => SetProperty(ref stopPrice, value); }
    public decimal? LimitPrice { get => limitPrice; set => SetProperty(ref limitPrice, value); }
    /// <summary>
    /// BetPer and QuantityConversionFactor pass to the edit and close screens alongside the
    /// currency code.
    /// </summary>
    public decimal? BetPer { get => betPer; set => SetProperty(ref betPer, value); }
    public decimal? QuantityConversionFactor { get => quantityConversionFactor; set => SetProperty(ref quantityConversionFactor, value); }
    public decimal? ProfitOrLoss { get => profitOrLoss; set => SetProperty(ref profitOrLoss, value); }

    /// <summary>
    /// The profit sums (ToUnrealisedPnl) read the older direction enum; Buy and Sell have the same
    /// numbers in both.
    /// </summary>
    EnuTradeDirection IProfitable.TradeDirection { get => (EnuTradeDirection)TradeDirection; set => TradeDirection = (TradeDirection)value; }
}
