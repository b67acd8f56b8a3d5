/*
 * Maps a copier drawdown model to a status. A triggered hard stop takes precedence over a soft
 * stop, and otherwise the status is Ok.
 */
using Obberio.Domain.DomainEntities;

namespace Obberio.UI.Extensions;

internal static class DrawdownModelExtensions
{
    public static CopierDrawdownStatus ToCopierDrawdownStatus(this ProfileCopierDrawdownModel drawdown)
    {
        if (drawdown.IsHardStopTriggered)
            return CopierDrawdownStatus.HardStop;
        if (drawdown.IsSoftStopTriggered)
            return CopierDrawdownStatus.SoftStop;
        return CopierDrawdownStatus.Ok;
    }
}
