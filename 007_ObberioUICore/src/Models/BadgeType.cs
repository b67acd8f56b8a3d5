/*
 * Lists profile badge kinds; the values follow declaration order, so HighFive is 0.
 */
namespace Obberio.UI.Core.Models
{
    public enum BadgeType
    {
        HighFive,
        Century,
        DoubleTon,
        Jackpot,
        BreakTheBank,
        PropTrader,
        HeavyWeight,
        Noisemaker,
        ExpertTrader
    }
}
