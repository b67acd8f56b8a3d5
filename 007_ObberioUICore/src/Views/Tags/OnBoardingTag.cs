/*
 * Flat enum of onboarding tags: experience levels, markets, trade durations and goals.
 */
namespace Obberio.UI.Core.Views.Tags
{
    public enum OnBoardingTag
    {
        /// <summary>
        /// Values are numbered implicitly from zero, so inserting or reordering members changes
        /// every later value.
        /// </summary>
        Beginner,
        Intermediate,
        Expert,
        Mentor,
        Forex,
        Indices,
        Commodities,
        Equities,
        Bonds,
        Cryptocurrency,
        MarketsNotSure,
        LongTerm,
        MediumTerm,
        ShortTerm,
        TradeDurationNotSure,
        LearnToTrade,
        CopyExperts,
        TradeWithFriends,
        MeetOtherTraders,
        FindGreatTrades,
        MonetiseMySignals,
        AnalysePerformance,
        CompareMyselfToOthers
    }
}
