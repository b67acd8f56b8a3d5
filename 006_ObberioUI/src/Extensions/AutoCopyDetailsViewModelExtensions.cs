using Obberio.UI.Views.Profile;
using Obberio.UI.Models;

namespace Obberio.UI.Extensions;

public static class AutoCopyDetailsViewModelExtensions
{
    /// <summary>
    /// A null TradeSizeType maps to the enum default, and TradeSizeValue then comes from
    /// Proportional, not FixedSize.
    /// </summary>
    public static AutoCopyModel ToModel(this AutoCopyDetailsViewModel viewmodel, int copierId, int strategyId)
    {
        return new AutoCopyModel
        {
            CopierId = copierId,
            StrategyId = strategyId,
            TradeSizeType = viewmodel.TradeSizeType ?? default(AutoCopyTradeSizeType),
            TradeSizeValue = viewmodel.TradeSizeType == AutoCopyTradeSizeType.Fixed ? viewmodel.FixedSize : viewmodel.Proportional,
            IsRoundUpToMinimumSize = viewmodel.IsRoundUpToMinimumSize,
        };
    }
}
