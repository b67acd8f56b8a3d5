/*
 * Turns a trade row into the navigation parameter of a screen and asks the IActionTrade or
 * ISocialTrade host to show it. The methods keep no state; each returns the host's Show task so
 * the caller can await the navigation.
 */
using Obberio.Domain.Enums;
using Obberio.UI.Core.Views.Trade;
using ShareViewModel = Obberio.UI.Core.Views.UniversalTrade.ShareViewModel;

namespace Obberio.UI.Views.UniversalTrade;

/// <summary>
/// The market, edit, close and share actions of a trade row, opening 007's screens for the trade.
/// </summary>
public static class TradeActionExtensions
{
    public static Task OnMarketCommand(this IActionTrade trade, TradeItemViewModel vm) =>
        trade.Show<MarketViewModel>(new MarketViewModel.NavParameter
        {
            MarketId = vm.MarketId,
            MarketName = vm.MarketName,
            ExecutionProvider = vm.ExecutionProvider
        });

    /// <summary>
    /// Only identity, market and sizing fields are passed; the edit screen gets no prices or
    /// quantity from the row.
    /// </summary>
    public static Task OnTradeEditCommand(this IActionTrade trade, TradeItemViewModel vm) =>
        trade.Show<EditTradeViewModel>(new EditTradeViewModel.NavParameter
        {
            TradeId = vm.Id,
            MarketId = vm.MarketId,
            MarketName = vm.MarketName,
            CurrencyCode = vm.CurrencyCode,
            BetPer = vm.BetPer,
            QuantityConversionFactor = vm.QuantityConversionFactor,
            ProductType = vm.ProductType
        });

    /// <summary>
    /// A null Quantity becomes 0, and the direction is cast by numeric value into the older enum,
    /// which matches for Buy and Sell. Prices and stop or limit levels pass through still nullable.
    /// </summary>
    public static Task OnTradeCloseCommand(this IActionTrade trade, TradeItemViewModel vm) =>
        trade.Show<TradeCloseViewModel>(new TradeCloseViewModel.NavigationParameter
        {
            TradeId = vm.Id,
            ExecutionProvider = vm.ExecutionProvider,
            MarketId = vm.MarketId,
            MarketName = vm.MarketName,
            Quantity = vm.Quantity.GetValueOrDefault(),
            OpenPrice = vm.OpenPrice,
            CurrentPrice = vm.CurrentPrice,
            CurrentProfitLoss = vm.ProfitOrLoss,
            StopTriggerPrice = vm.StopPrice,
            LimitTriggerPrice = vm.LimitPrice,
            TradeDirection = (EnuTradeDirection)vm.TradeDirection,
            BetPer = vm.BetPer,
            CurrencyCode = vm.CurrencyCode,
            ProductType = vm.ProductType,
            QuantityConversionFactor = vm.QuantityConversionFactor
        });

    /// <summary>
    /// The caller builds the parameter; it is passed through to Show unchanged.
    /// </summary>
    public static Task OnShareCommand(this ISocialTrade trade, ShareViewModel.NavParameter parameter) =>
        trade.Show<ShareViewModel>(parameter);
}
