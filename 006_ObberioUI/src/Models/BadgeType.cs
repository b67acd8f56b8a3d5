namespace Obberio.UI.Models;

/// <summary>
/// Badges associated with user attainment of meritorious rank in various categories
/// </summary>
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
