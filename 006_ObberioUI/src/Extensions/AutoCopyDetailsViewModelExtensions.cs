using Obberio.UI.Core.Views.Profile;
using Obberio.UI.Models;

namespace Obberio.UI.Extensions;

public static class AutoCopyDetailsViewModelExtensions
{
    /// <summary>
    /// The trade size type (007's enum) is carried over by its value; TradeSizeValue comes from
    /// FixedSize for Fixed, else from Proportional.
    /// </summary>
    public static AutoCopyModel ToModel(this AutoCopyDetailsViewModel viewmodel, int copierId, int strategyId)
    {
        return new AutoCopyModel
        {
            CopierId = copierId,
            StrategyId = strategyId,
            TradeSizeType = (AutoCopyTradeSizeType)viewmodel.TradeSizeType,
            TradeSizeValue = viewmodel.TradeSizeType == Obberio.UI.Core.Models.AutoCopyTradeSizeType.Fixed ? viewmodel.FixedSize : viewmodel.Proportional,
            IsRoundUpToMinimumSize = viewmodel.IsRoundUpToMinimumSize,
        };
    }
}
