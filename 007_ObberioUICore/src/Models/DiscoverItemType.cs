/*
 * Lists discover-feed sections with explicit values; Unsupported is 0, so it is also the default
 * value.
 */
namespace Obberio.UI.Core.Models
{
    public enum DiscoverItemType
    {
        Unsupported = 0,
        MyMentor = 1,
        Competitions = 2,
        Spotlight = 3,
        /// <summary>
        /// Each value is set explicitly, so reordering the members leaves their numbers unchanged.
        /// </summary>
        HotRightNow3 = 4,
        HotRightNow2 = 5,
        HotRightNow4 = 6,
        MostActiveTraders = 7,
        NewestPaidForGroups = 8,
        TopLiveAccounts2 = 9,
        TopDemoAccounts = 10,
        TopFreeGroups = 11,
        TopPaidGroups = 12,
        TopMentors = 13,
        MostActiveGroups = 14,
        TopCopiers = 15
    }
}
