/*
 * Maps an MT4 order-update action onto the domain trade status. A pending fill counts as Active,
 * and actions with no mapping give null, which callers must handle.
 */
using Obberio.Domain.Enums;
using TradingAPI.MT4Server;
using TradeStatus = Obberio.Domain.Enums.EnuTradeStatus;

namespace Obberio.Execution.MT4.Extensions;

internal static class UpdateActionExtensions
{
    public static TradeStatus? ToTradeStatus(this OrderUpdateEventArgs update) => update.Action switch
    {
        UpdateAction.PositionOpen or UpdateAction.PendingFill => TradeStatus.Active,
        UpdateAction.PositionModify => TradeStatus.Modified,
        UpdateAction.PositionClose => TradeStatus.Closed,
        UpdateAction.PendingOpen => TradeStatus.Pending,
        UpdateAction.PendingModify => TradeStatus.PendingModified,
        UpdateAction.PendingClose => TradeStatus.Cancelled,
        _ => null
    };
}
