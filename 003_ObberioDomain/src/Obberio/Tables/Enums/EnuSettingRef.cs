/*
 * Lists setting keys as fixed integer values. A Null sentinel sits at int.MinValue, and Unknown
 * and Last take the top two values of the int range. Between them are the real keys, whose name
 * suffixes describe the kind of value each one refers to.
 */
namespace Obberio.Tables.Enums
{
    public enum EnuSettingRef
    {
        #region A. Unknown

        Null = int.MinValue,

        #endregion

        #region D. Real Values

        LastLoginUsernameString = 20000,

        IsCacheEnabledBoolean = 30000,

        AllMarketDetailsLastCachedDateTimeNullable = 40000,

        AllGroupsLastCachedDateTimeNullable = 50000,

        AllUserGroupsLastCachedDateTimeNullable = 55000,

        AllOpenTradesLastCachedDateTimeNullable = 60000,

        AllFriendsLastCachedDateTimeNullable = 70000,

        AllMarketCategoriesLastCachedDateTimeNullable = 80000,

        AllMarketMarketCategoriesLastCachedDateTimeNullable = 90000,

        /// <summary>
        /// Every member has an explicit number, and these keys (10500 to 15000) are declared after
        /// 90000, so declaration order doesn't match numeric order.
        /// </summary>
        PrivateGroupsListCached = 10500,

        PublicGroupsCached = 10501,

        TradingAccountTypeSelected = 11000,

        ClosedTradesCached = 12000,

        LastLoginCountryCode = 13000,

        LastLoginCountryName = 13001,

        IsFirstTime = 14000,

        IsQA = 15000,

        #endregion

        #region N. Maximum

        /// <summary>
        /// Unknown is 2147483646, one below Last, so both stay above every real key.
        /// </summary>
        Unknown = int.MaxValue - 1,

        Last = int.MaxValue

        #endregion
    }
}
