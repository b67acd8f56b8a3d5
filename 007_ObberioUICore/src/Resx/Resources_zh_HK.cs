#pragma warning disable 1591

namespace Obberio.UI.Core.Resx {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources_zh_HK {
        
        internal static string TradeCloseView_GetMarketAlert_Message {
            get {
                // No fallback text is supplied here. Whatever the lookup yields for this key goes
                // straight to the caller, so a missing or empty entry appears unchanged in the
                // view rather than being replaced by a default.
                return ResourceManager.GetString("TradeCloseView_GetMarketAlert_Message", resourceCulture);
            }
        }
        
        /// <summary>
        /// First of three AlertMessage_ keys; AlertMessage_Close and AlertMessage_Share are
        /// declared much further down. Declaration order has no effect on lookup, because each
        /// getter names its own key, so related entries can sit anywhere in the class.
        /// </summary>
        internal static string AlertMessage_Retry {
            get {
                return ResourceManager.GetString("AlertMessage_Retry", resourceCulture);
            }
        }
        
        /// <summary>
        /// Comes back as text even though the name ends in DefaultVal. No conversion happens in
        /// this getter, so a caller that needs a number has to parse the returned string itself.
        /// The value can also differ between cultures, like any other entry.
        /// </summary>
        internal static string TradeCloseView_StopLossDefaultVal {
            get {
                return ResourceManager.GetString("TradeCloseView_StopLossDefaultVal", resourceCulture);
            }
        }
        
        /// <summary>
        /// Pairs with TradeCloseView_StopLossDefaultVal above. The two are separate keys, so each
        /// culture's resource data sets them independently, and changing one never alters the
        /// other.
        /// </summary>
        internal static string TradeCloseView_LimitProfitDefaultVal {
            get {
                return ResourceManager.GetString("TradeCloseView_LimitProfitDefaultVal", resourceCulture);
            }
        }
        
        /// <summary>
        /// The next property differs only by the letter s in Inverses. Both keys exist, so putting
        /// one literal in place of the other still compiles and runs but returns the sibling entry,
        /// with no error to flag the swap.
        /// </summary>
        internal static string UniversalTrade_InverseTextLabel {
            get {
                return ResourceManager.GetString("UniversalTrade_InverseTextLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plural partner of UniversalTrade_InverseTextLabel. Which of the two a caller reads is
        /// decided outside this class, since nothing here chooses between them.
        /// </summary>
        internal static string UniversalTrade_InversesTextLabel {
            get {
                return ResourceManager.GetString("UniversalTrade_InversesTextLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same one-letter pattern as the Inverse pair: CommentText against CommentsText. Check the
        /// exact literal when editing, since a swap silently fetches the sibling entry.
        /// </summary>
        internal static string UniversalTrade_CommentText {
            get {
                return ResourceManager.GetString("UniversalTrade_CommentText", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_CommentsText {
            get {
                return ResourceManager.GetString("UniversalTrade_CommentsText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The order is reversed compared with the two pairs above: the plural LikesText comes
        /// before the singular LikeText. Position in the file does not matter to lookup; only the
        /// literal key does.
        /// </summary>
        internal static string UniversalTrade_LikesText {
            get {
                return ResourceManager.GetString("UniversalTrade_LikesText", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_LikeText {
            get {
                return ResourceManager.GetString("UniversalTrade_LikeText", resourceCulture);
            }
        }
        
        /// <summary>
        /// UniversalTrade_CopyBtnText and TradeActionButton_CopyText further down are distinct
        /// keys. Editing the text of one leaves the other as it was, so change both entries if the
        /// two should read the same.
        /// </summary>
        internal static string UniversalTrade_CopyBtnText {
            get {
                return ResourceManager.GetString("UniversalTrade_CopyBtnText", resourceCulture);
            }
        }
        
        /// <summary>
        /// TradeWallFilter_ has three keys: a header and two filter labels. Reading a new label
        /// through this class takes both a resource entry and a matching property here.
        /// </summary>
        internal static string TradeWallFilter_FilterWallHeader {
            get {
                return ResourceManager.GetString("TradeWallFilter_FilterWallHeader", resourceCulture);
            }
        }
        
        internal static string TradeWallFilter_TradesOnlyFilter {
            get {
                return ResourceManager.GetString("TradeWallFilter_TradesOnlyFilter", resourceCulture);
            }
        }
        
        internal static string TradeWallFilter_CommentsOnlyFilter {
            get {
                return ResourceManager.GetString("TradeWallFilter_CommentsOnlyFilter", resourceCulture);
            }
        }
        
        /// <summary>
        /// First of nine GroupStatsView_ keys, running through GroupStatsView_NoData. All of them
        /// pass the same resourceCulture, so the whole group always switches culture together.
        /// </summary>
        internal static string GroupStatsView_AverageTradesPerMonth {
            get {
                return ResourceManager.GetString("GroupStatsView_AverageTradesPerMonth", resourceCulture);
            }
        }
        
        /// <summary>
        /// Members sits between the two per-month averages for trades and messages. Its key has no
        /// Average or PerMonth segment, so a search on either pattern skips it.
        /// </summary>
        internal static string GroupStatsView_Members {
            get {
                return ResourceManager.GetString("GroupStatsView_Members", resourceCulture);
            }
        }
        
        internal static string GroupStatsView_AverageMessagesPerMonth {
            get {
                return ResourceManager.GetString("GroupStatsView_AverageMessagesPerMonth", resourceCulture);
            }
        }
        
        internal static string GroupStatsView_LifeTimeNetPoints {
            get {
                return ResourceManager.GetString("GroupStatsView_LifeTimeNetPoints", resourceCulture);
            }
        }
        
        internal static string GroupStatsView_AverageNetPointsPerMonth {
            get {
                return ResourceManager.GetString("GroupStatsView_AverageNetPointsPerMonth", resourceCulture);
            }
        }
        
        internal static string GroupStatsView_StatsHeading {
            get {
                return ResourceManager.GetString("GroupStatsView_StatsHeading", resourceCulture);
            }
        }
        
        internal static string GroupStatsView_RecentClosedTradesHeading {
            get {
                return ResourceManager.GetString("GroupStatsView_RecentClosedTradesHeading", resourceCulture);
            }
        }
        
        internal static string GroupStatsView_TopTradedMarketsHeading {
            get {
                return ResourceManager.GetString("GroupStatsView_TopTradedMarketsHeading", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looked up like any other entry. Nothing here checks whether stats data exists, so
        /// choosing between this text and the real figures happens in the caller.
        /// </summary>
        internal static string GroupStatsView_NoData {
            get {
                return ResourceManager.GetString("GroupStatsView_NoData", resourceCulture);
            }
        }
        
        /// <summary>
        /// Four GroupChatFilterHeader_ keys follow. Note the forms as written: Trades is plural
        /// while Comment is singular, so copy the literal exactly when adding a sibling or
        /// referring to one by name.
        /// </summary>
        internal static string GroupChatFilterHeader_Trades {
            get {
                return ResourceManager.GetString("GroupChatFilterHeader_Trades", resourceCulture);
            }
        }
        
        internal static string GroupChatFilterHeader_Comment {
            get {
                return ResourceManager.GetString("GroupChatFilterHeader_Comment", resourceCulture);
            }
        }
        
        internal static string GroupChatFilterHeader_Admin {
            get {
                return ResourceManager.GetString("GroupChatFilterHeader_Admin", resourceCulture);
            }
        }
        
        internal static string GroupChatFilterHeader_Multi {
            get {
                return ResourceManager.GetString("GroupChatFilterHeader_Multi", resourceCulture);
            }
        }
        
        /// <summary>
        /// Discover_Follow has no Title segment, unlike the eleven DiscoverTitle_ keys that follow,
        /// so a search for the DiscoverTitle_ prefix does not find it.
        /// </summary>
        internal static string Discover_Follow {
            get {
                return ResourceManager.GetString("Discover_Follow", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins eleven DiscoverTitle_ keys, ending at DiscoverTitle_TopMentors. Each is an
        /// independent lookup, so reordering or removing one of these properties affects no other.
        /// </summary>
        internal static string DiscoverTitle_Competitions {
            get {
                return ResourceManager.GetString("DiscoverTitle_Competitions", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_TopLiveAccounts {
            get {
                return ResourceManager.GetString("DiscoverTitle_TopLiveAccounts", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_TopPaidGroups {
            get {
                return ResourceManager.GetString("DiscoverTitle_TopPaidGroups", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_TopFreeGroups {
            get {
                return ResourceManager.GetString("DiscoverTitle_TopFreeGroups", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_MyMentor {
            get {
                return ResourceManager.GetString("DiscoverTitle_MyMentor", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_TopDemoAccounts {
            get {
                return ResourceManager.GetString("DiscoverTitle_TopDemoAccounts", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_MostActiveTraders {
            get {
                return ResourceManager.GetString("DiscoverTitle_MostActiveTraders", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_MostActiveGroups {
            get {
                return ResourceManager.GetString("DiscoverTitle_MostActiveGroups", resourceCulture);
            }
        }
        
        /// <summary>
        /// NewestPaidForGroups contains the word For, unlike TopPaidGroups above. The two literals
        /// differ by more than their leading word, so copy them exactly rather than deriving one
        /// from the other.
        /// </summary>
        internal static string DiscoverTitle_NewestPaidForGroups {
            get {
                return ResourceManager.GetString("DiscoverTitle_NewestPaidForGroups", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_HotRightNow {
            get {
                return ResourceManager.GetString("DiscoverTitle_HotRightNow", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_TopMentors {
            get {
                return ResourceManager.GetString("DiscoverTitle_TopMentors", resourceCulture);
            }
        }
        
        /// <summary>
        /// PositionsView_ (three keys here) differs by one letter from the PositionView_You key
        /// further down. They are separate prefixes, and a search for one will not find the other.
        /// </summary>
        internal static string PositionsView_StartTradingTxt {
            get {
                return ResourceManager.GetString("PositionsView_StartTradingTxt", resourceCulture);
            }
        }
        
        internal static string PositionsView_PlaceATradeBtnTxt {
            get {
                return ResourceManager.GetString("PositionsView_PlaceATradeBtnTxt", resourceCulture);
            }
        }
        
        internal static string PositionsView_FollowATraderBtnTxt {
            get {
                return ResourceManager.GetString("PositionsView_FollowATraderBtnTxt", resourceCulture);
            }
        }
        
        /// <summary>
        /// ActivityViewMyGroups_ and ActivityViewMyFeed_ each hold three keys: one ending in Txt,
        /// then two ending in BtnTxt. Every culture's resource data needs entries under exactly
        /// these names for the lookup to find them.
        /// </summary>
        internal static string ActivityViewMyGroups_GetChattingTxt {
            get {
                return ResourceManager.GetString("ActivityViewMyGroups_GetChattingTxt", resourceCulture);
            }
        }
        
        internal static string ActivityViewMyGroups_JoinAGroupBtnTxt {
            get {
                return ResourceManager.GetString("ActivityViewMyGroups_JoinAGroupBtnTxt", resourceCulture);
            }
        }
        
        internal static string ActivityViewMyGroups_CreateAGroupBtnTxt {
            get {
                return ResourceManager.GetString("ActivityViewMyGroups_CreateAGroupBtnTxt", resourceCulture);
            }
        }
        
        internal static string ActivityViewMyFeed_PopulateFeedTxt {
            get {
                return ResourceManager.GetString("ActivityViewMyFeed_PopulateFeedTxt", resourceCulture);
            }
        }
        
        internal static string ActivityViewMyFeed_InviteFriendsBtnTxt {
            get {
                return ResourceManager.GetString("ActivityViewMyFeed_InviteFriendsBtnTxt", resourceCulture);
            }
        }
        
        internal static string ActivityViewMyFeed_FollowSomeoneBtnTxt {
            get {
                return ResourceManager.GetString("ActivityViewMyFeed_FollowSomeoneBtnTxt", resourceCulture);
            }
        }
        
        /// <summary>
        /// GroupChatActionSheet_Cancel is its own key, distinct from TradeItemView_AlertCancel and
        /// AccountProfileView_AlertCancel below. The three can carry different text in each culture
        /// and must each be present in the resource data.
        /// </summary>
        internal static string GroupChatActionSheet_Sharing {
            get {
                return ResourceManager.GetString("GroupChatActionSheet_Sharing", resourceCulture);
            }
        }
        
        internal static string GroupChatActionSheet_Cancel {
            get {
                return ResourceManager.GetString("GroupChatActionSheet_Cancel", resourceCulture);
            }
        }
        
        internal static string GroupChatActionSheet_Trade {
            get {
                return ResourceManager.GetString("GroupChatActionSheet_Trade", resourceCulture);
            }
        }
        
        internal static string GroupChatActionSheet_Image {
            get {
                return ResourceManager.GetString("GroupChatActionSheet_Image", resourceCulture);
            }
        }
        
        /// <summary>
        /// The only GroupChatTemplate_ key. The string is fetched fresh on each read, so a caller
        /// that keeps the returned value keeps the text of the culture that was active when it was
        /// read.
        /// </summary>
        internal static string GroupChatTemplate_NewMessage {
            get {
                return ResourceManager.GetString("GroupChatTemplate_NewMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the fifteen ExpandedTradeCard_ keys. The ExpandedTradeCardCurrentUser_ group
        /// further down carries the same fifteen suffixes, so the sets stay in step only if an
        /// added or renamed suffix is mirrored in both groups and in the resource data.
        /// </summary>
        internal static string ExpandedTradeCard_OrderTriggered {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_OrderTriggered", resourceCulture);
            }
        }
        
        internal static string ExpandedTradeCard_Open {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_Open", resourceCulture);
            }
        }
        
        internal static string ExpandedTradeCard_OrderOpen {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_OrderOpen", resourceCulture);
            }
        }
        
        internal static string ExpandedTradeCard_OrderCancelled {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_OrderCancelled", resourceCulture);
            }
        }
        
        /// <summary>
        /// HitStop and HitLimit are separate keys from UpdatedStop and UpdatedLimit below. All four
        /// also exist under ExpandedTradeCardCurrentUser_, which makes eight distinct entries
        /// across the two card groups.
        /// </summary>
        internal static string ExpandedTradeCard_HitStop {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_HitStop", resourceCulture);
            }
        }
        
        internal static string ExpandedTradeCard_HitLimit {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_HitLimit", resourceCulture);
            }
        }
        
        internal static string ExpandedTradeCard_UpdatedStop {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_UpdatedStop", resourceCulture);
            }
        }
        
        internal static string ExpandedTradeCard_UpdatedLimit {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_UpdatedLimit", resourceCulture);
            }
        }
        
        internal static string ExpandedTradeCard_OrderUpdated {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_OrderUpdated", resourceCulture);
            }
        }
        
        internal static string ExpandedTradeCard_Closed {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_Closed", resourceCulture);
            }
        }
        
        /// <summary>
        /// Closed is a substring of PartClosed and MarginCallClosed, so a text search for the
        /// Closed suffix also finds those keys. Each is still looked up as a separate exact key.
        /// </summary>
        internal static string ExpandedTradeCard_PartClosed {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_PartClosed", resourceCulture);
            }
        }
        
        /// <summary>
        /// In this group Remaining comes right after PartClosed, while the CurrentUser group places
        /// it last, after MarginCallClosed. The position does not affect lookup, because each
        /// getter names its key directly.
        /// </summary>
        internal static string ExpandedTradeCard_Remaining {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_Remaining", resourceCulture);
            }
        }
        
        internal static string ExpandedTradeCard_TradeShared {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_TradeShared", resourceCulture);
            }
        }
        
        internal static string ExpandedTradeCard_OrderShared {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_OrderShared", resourceCulture);
            }
        }
        
        /// <summary>
        /// MarginCallClosed ends this group of fifteen. The same suffix also appears under
        /// ExpandedTradeCardCurrentUser_ and FeedTrade_EventDescription_, giving three distinct
        /// keys that are each fetched on their own.
        /// </summary>
        internal static string ExpandedTradeCard_MarginCallClosed {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_MarginCallClosed", resourceCulture);
            }
        }
        
        /// <summary>
        /// CurrentUser counterpart of ExpandedTradeCard_OrderTriggered. Each suffix in this group
        /// resolves to a different entry from its namesake above, so the wording of the two can
        /// differ in any culture.
        /// </summary>
        internal static string ExpandedTradeCardCurrentUser_OrderTriggered {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_OrderTriggered", resourceCulture);
            }
        }
        
        internal static string ExpandedTradeCardCurrentUser_Open {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_Open", resourceCulture);
            }
        }
        
        internal static string ExpandedTradeCardCurrentUser_OrderOpen {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_OrderOpen", resourceCulture);
            }
        }
        
        internal static string ExpandedTradeCardCurrentUser_OrderCancelled {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_OrderCancelled", resourceCulture);
            }
        }
        
        internal static string ExpandedTradeCardCurrentUser_HitStop {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_HitStop", resourceCulture);
            }
        }
        
        internal static string ExpandedTradeCardCurrentUser_HitLimit {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_HitLimit", resourceCulture);
            }
        }
        
        internal static string ExpandedTradeCardCurrentUser_UpdatedStop {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_UpdatedStop", resourceCulture);
            }
        }
        
        internal static string ExpandedTradeCardCurrentUser_UpdatedLimit {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_UpdatedLimit", resourceCulture);
            }
        }
        
        internal static string ExpandedTradeCardCurrentUser_OrderUpdated {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_OrderUpdated", resourceCulture);
            }
        }
        
        internal static string ExpandedTradeCardCurrentUser_Closed {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_Closed", resourceCulture);
            }
        }
        
        internal static string ExpandedTradeCardCurrentUser_PartClosed {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_PartClosed", resourceCulture);
            }
        }
        
        internal static string ExpandedTradeCardCurrentUser_TradeShared {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_TradeShared", resourceCulture);
            }
        }
        
        internal static string ExpandedTradeCardCurrentUser_OrderShared {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_OrderShared", resourceCulture);
            }
        }
        
        internal static string ExpandedTradeCardCurrentUser_MarginCallClosed {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_MarginCallClosed", resourceCulture);
            }
        }
        
        /// <summary>
        /// Remaining is placed last in this group. Going suffix by suffix from OrderTriggered
        /// through MarginCallClosed, the full list matches the ExpandedTradeCard_ set above.
        /// </summary>
        internal static string ExpandedTradeCardCurrentUser_Remaining {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_Remaining", resourceCulture);
            }
        }
        
        /// <summary>
        /// NotificationChannelPrimary_Id and NotificationChannelPrimary_Name go through the same
        /// culture-sensitive lookup as display text. What they return can therefore differ between
        /// cultures, unless every resource set stores the same value.
        /// </summary>
        internal static string NotificationChannelPrimary_Id {
            get {
                return ResourceManager.GetString("NotificationChannelPrimary_Id", resourceCulture);
            }
        }
        
        internal static string NotificationChannelPrimary_Name {
            get {
                return ResourceManager.GetString("NotificationChannelPrimary_Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// ViewProfileView_ has four keys: one label and three FollowModal_ entries for a title, a
        /// message and a Follow text. They are independent lookups, so each must exist on its own
        /// in every culture's data.
        /// </summary>
        internal static string ViewProfileView_ActivityLabel {
            get {
                return ResourceManager.GetString("ViewProfileView_ActivityLabel", resourceCulture);
            }
        }
        
        internal static string ViewProfileView_FollowModal_Title {
            get {
                return ResourceManager.GetString("ViewProfileView_FollowModal_Title", resourceCulture);
            }
        }
        
        internal static string ViewProfileView_FollowModal_Message {
            get {
                return ResourceManager.GetString("ViewProfileView_FollowModal_Message", resourceCulture);
            }
        }
        
        internal static string ViewProfileView_FollowModal_Follow {
            get {
                return ResourceManager.GetString("ViewProfileView_FollowModal_Follow", resourceCulture);
            }
        }
        
        /// <summary>
        /// AccountView_ and ProfileHeader_ hold two keys each. Like the rest, they are read with
        /// the shared resourceCulture, so all of them switch together when that value changes.
        /// </summary>
        internal static string AccountView_SettingsLabel {
            get {
                return ResourceManager.GetString("AccountView_SettingsLabel", resourceCulture);
            }
        }
        
        internal static string AccountView_ManageLabel {
            get {
                return ResourceManager.GetString("AccountView_ManageLabel", resourceCulture);
            }
        }
        
        internal static string ProfileHeader_UnfollowLabel {
            get {
                return ResourceManager.GetString("ProfileHeader_UnfollowLabel", resourceCulture);
            }
        }
        
        internal static string ProfileHeader_ConnectionsLabel {
            get {
                return ResourceManager.GetString("ProfileHeader_ConnectionsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// RiskWarning_ has three keys, with Message declared before Title; that order has no
        /// effect, since each getter fetches its own key. BrokerView_RiskWarning_CFD further down
        /// is a separate key under another prefix.
        /// </summary>
        internal static string RiskWarning_Message {
            get {
                return ResourceManager.GetString("RiskWarning_Message", resourceCulture);
            }
        }
        
        internal static string RiskWarning_Title {
            get {
                return ResourceManager.GetString("RiskWarning_Title", resourceCulture);
            }
        }
        
        internal static string RiskWarning_Stats {
            get {
                return ResourceManager.GetString("RiskWarning_Stats", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second AlertMessage_ key, after AlertMessage_Retry near the top. AlertMessage_Share
        /// comes later still.
        /// </summary>
        internal static string AlertMessage_Close {
            get {
                return ResourceManager.GetString("AlertMessage_Close", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins five ProfileStats_ keys, through ProfileStats_MonthsTotal. The getter returns raw
        /// text only; nothing here formats or inserts values, so any figure shown next to this text
        /// is combined by the caller.
        /// </summary>
        internal static string ProfileStats_TotalPoints {
            get {
                return ResourceManager.GetString("ProfileStats_TotalPoints", resourceCulture);
            }
        }
        
        internal static string ProfileStats_Lowest {
            get {
                return ResourceManager.GetString("ProfileStats_Lowest", resourceCulture);
            }
        }
        
        internal static string ProfileStats_Highest {
            get {
                return ResourceManager.GetString("ProfileStats_Highest", resourceCulture);
            }
        }
        
        internal static string ProfileStats_Message {
            get {
                return ResourceManager.GetString("ProfileStats_Message", resourceCulture);
            }
        }
        
        internal static string ProfileStats_MonthsTotal {
            get {
                return ResourceManager.GetString("ProfileStats_MonthsTotal", resourceCulture);
            }
        }
        
        /// <summary>
        /// GroupChat_ with its single key is a different prefix from GroupChatActionSheet_,
        /// GroupChatTemplate_ and GroupChatFilterHeader_. A search for GroupChat_ with the
        /// underscore finds only this entry.
        /// </summary>
        internal static string GroupChat_ImageInstruction {
            get {
                return ResourceManager.GetString("GroupChat_ImageInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts nine Title/Message pairs for ProfileBadges_, from HighFive through ExpertTrader,
        /// eighteen properties in all. A new badge needs both a Title and a Message entry, plus a
        /// property for each, to keep the pattern whole.
        /// </summary>
        internal static string ProfileBadges_Title_HighFive {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_HighFive", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Message_HighFive {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_HighFive", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Title_Century {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_Century", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Message_Century {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_Century", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Title_DoubleTon {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_DoubleTon", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Message_DoubleTon {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_DoubleTon", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Title_Jackpot {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_Jackpot", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Message_Jackpot {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_Jackpot", resourceCulture);
            }
        }
        
        /// <summary>
        /// BreakTheBank is the fifth of the nine badge segments. Within every pair, Title comes
        /// before Message; this is only a layout convention in this file and does not affect
        /// lookup.
        /// </summary>
        internal static string ProfileBadges_Title_BreakTheBank {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_BreakTheBank", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Message_BreakTheBank {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_BreakTheBank", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Title_PropTrader {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_PropTrader", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Message_PropTrader {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_PropTrader", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Title_HeavyWeight {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_HeavyWeight", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Message_HeavyWeight {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_HeavyWeight", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Title_Noisemaker {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_Noisemaker", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Message_Noisemaker {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_Noisemaker", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Title_ExpertTrader {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_ExpertTrader", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Message_ExpertTrader {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_ExpertTrader", resourceCulture);
            }
        }
        
        /// <summary>
        /// Four ProfileBio_ keys, all ending in Placeholder. The suffix is part of each literal, so
        /// the resource entries must carry it too.
        /// </summary>
        internal static string ProfileBio_BioPlaceholder {
            get {
                return ResourceManager.GetString("ProfileBio_BioPlaceholder", resourceCulture);
            }
        }
        
        internal static string ProfileBio_WebsitePlaceholder {
            get {
                return ResourceManager.GetString("ProfileBio_WebsitePlaceholder", resourceCulture);
            }
        }
        
        internal static string ProfileBio_LocationPlaceholder {
            get {
                return ResourceManager.GetString("ProfileBio_LocationPlaceholder", resourceCulture);
            }
        }
        
        internal static string ProfileBio_SocialPlaceholder {
            get {
                return ResourceManager.GetString("ProfileBio_SocialPlaceholder", resourceCulture);
            }
        }
        
        /// <summary>
        /// AccessMessage_ has two keys, a title and a GrantAccess entry. They are read separately,
        /// so a caller that shows both makes two lookups.
        /// </summary>
        internal static string AccessMessage_Title {
            get {
                return ResourceManager.GetString("AccessMessage_Title", resourceCulture);
            }
        }
        
        internal static string AccessMessage_GrantAccess {
            get {
                return ResourceManager.GetString("AccessMessage_GrantAccess", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins sixteen FeedTrade_EventDescription_ keys, through Filled. This set uses
        /// Triggered, Pending, Cancelled and a single Shared, while the card groups use
        /// OrderTriggered, OrderOpen, OrderCancelled and separate TradeShared and OrderShared. A
        /// suffix found in one set cannot be assumed to exist in the other.
        /// </summary>
        internal static string FeedTrade_EventDescription_Open {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Open", resourceCulture);
            }
        }
        
        internal static string FeedTrade_EventDescription_Triggered {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Triggered", resourceCulture);
            }
        }
        
        internal static string FeedTrade_EventDescription_Closed {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Closed", resourceCulture);
            }
        }
        
        internal static string FeedTrade_EventDescription_Remaining {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Remaining", resourceCulture);
            }
        }
        
        internal static string FeedTrade_EventDescription_PartClosed {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_PartClosed", resourceCulture);
            }
        }
        
        internal static string FeedTrade_EventDescription_HitStop {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_HitStop", resourceCulture);
            }
        }
        
        internal static string FeedTrade_EventDescription_OrderUpdated {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_OrderUpdated", resourceCulture);
            }
        }
        
        internal static string FeedTrade_EventDescription_HitLimit {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_HitLimit", resourceCulture);
            }
        }
        
        internal static string FeedTrade_EventDescription_UpdatedStop {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_UpdatedStop", resourceCulture);
            }
        }
        
        internal static string FeedTrade_EventDescription_UpdatedLimit {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_UpdatedLimit", resourceCulture);
            }
        }
        
        internal static string FeedTrade_EventDescription_Pending {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Pending", resourceCulture);
            }
        }
        
        internal static string FeedTrade_EventDescription_Cancelled {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Cancelled", resourceCulture);
            }
        }
        
        internal static string FeedTrade_EventDescription_Shared {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Shared", resourceCulture);
            }
        }
        
        internal static string FeedTrade_EventDescription_MarginCallClosed {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_MarginCallClosed", resourceCulture);
            }
        }
        
        /// <summary>
        /// MarketExpiryClosed and Filled exist only in this feed set; the ExpandedTradeCard groups
        /// above have no keys with these suffixes.
        /// </summary>
        internal static string FeedTrade_EventDescription_MarketExpiryClosed {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_MarketExpiryClosed", resourceCulture);
            }
        }
        
        internal static string FeedTrade_EventDescription_Filled {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Filled", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins nine TradeActionButton_ keys: four action texts, then five ClosedTrade entries.
        /// Each is a separate lookup, so choosing among the profit, loss, even, cancelled-order and
        /// plain closed texts happens outside this class.
        /// </summary>
        internal static string TradeActionButton_CopyText {
            get {
                return ResourceManager.GetString("TradeActionButton_CopyText", resourceCulture);
            }
        }
        
        internal static string TradeActionButton_InverseText {
            get {
                return ResourceManager.GetString("TradeActionButton_InverseText", resourceCulture);
            }
        }
        
        internal static string TradeActionButton_EditText {
            get {
                return ResourceManager.GetString("TradeActionButton_EditText", resourceCulture);
            }
        }
        
        internal static string TradeActionButton_CloseText {
            get {
                return ResourceManager.GetString("TradeActionButton_CloseText", resourceCulture);
            }
        }
        
        internal static string TradeActionButton_ClosedTradeProfitText {
            get {
                return ResourceManager.GetString("TradeActionButton_ClosedTradeProfitText", resourceCulture);
            }
        }
        
        internal static string TradeActionButton_ClosedTradeLossText {
            get {
                return ResourceManager.GetString("TradeActionButton_ClosedTradeLossText", resourceCulture);
            }
        }
        
        internal static string TradeActionButton_ClosedTradeEvenText {
            get {
                return ResourceManager.GetString("TradeActionButton_ClosedTradeEvenText", resourceCulture);
            }
        }
        
        internal static string TradeActionButton_ClosedTradeCancelledOrderText {
            get {
                return ResourceManager.GetString("TradeActionButton_ClosedTradeCancelledOrderText", resourceCulture);
            }
        }
        
        /// <summary>
        /// ClosedTradeText has no outcome segment, unlike the four ClosedTrade keys before it, so a
        /// search for the ClosedTrade prefix matches all five.
        /// </summary>
        internal static string TradeActionButton_ClosedTradeText {
            get {
                return ResourceManager.GetString("TradeActionButton_ClosedTradeText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The only key under the PositionView_ prefix. It is easily confused with the three-key
        /// PositionsView_ group above.
        /// </summary>
        internal static string PositionView_You {
            get {
                return ResourceManager.GetString("PositionView_You", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returned unformatted. If the entry holds format placeholders, the caller fills them, and
        /// the number of arguments it passes must match what each culture's entry expects.
        /// </summary>
        internal static string Aggregate_CountStringFormat {
            get {
                return ResourceManager.GetString("Aggregate_CountStringFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// ShareTrade_Caption and ShareOrder_Caption are separate keys, as are Share_PrimaryAction
        /// and Share_Title. AlertMessage_Share follows them but belongs to the AlertMessage_
        /// prefix.
        /// </summary>
        internal static string ShareTrade_Caption {
            get {
                return ResourceManager.GetString("ShareTrade_Caption", resourceCulture);
            }
        }
        
        internal static string ShareOrder_Caption {
            get {
                return ResourceManager.GetString("ShareOrder_Caption", resourceCulture);
            }
        }
        
        internal static string Share_PrimaryAction {
            get {
                return ResourceManager.GetString("Share_PrimaryAction", resourceCulture);
            }
        }
        
        internal static string Share_Title {
            get {
                return ResourceManager.GetString("Share_Title", resourceCulture);
            }
        }
        
        internal static string AlertMessage_Share {
            get {
                return ResourceManager.GetString("AlertMessage_Share", resourceCulture);
            }
        }
        
        internal static string WelcomeView_CreateAccountLabel {
            get {
                return ResourceManager.GetString("WelcomeView_CreateAccountLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins seven BrokerView_ keys, through BrokerView_DemoAccountSuccess. An eighth,
        /// BrokerView_RiskWarning_CFD, sits after the TradeItemView_ group, so the BrokerView_
        /// entries are not contiguous in this file.
        /// </summary>
        internal static string BrokerView_Title {
            get {
                return ResourceManager.GetString("BrokerView_Title", resourceCulture);
            }
        }
        
        internal static string BrokerView_PickerTitle {
            get {
                return ResourceManager.GetString("BrokerView_PickerTitle", resourceCulture);
            }
        }
        
        internal static string BrokerView_SupportText {
            get {
                return ResourceManager.GetString("BrokerView_SupportText", resourceCulture);
            }
        }
        
        /// <summary>
        /// UseDemoAccount is followed by three DemoAccount keys for a title, a message and a
        /// success text. Each needs its own entry in every culture's resource data for the lookup
        /// to find it.
        /// </summary>
        internal static string BrokerView_UseDemoAccount {
            get {
                return ResourceManager.GetString("BrokerView_UseDemoAccount", resourceCulture);
            }
        }
        
        internal static string BrokerView_DemoAccountActivateTitle {
            get {
                return ResourceManager.GetString("BrokerView_DemoAccountActivateTitle", resourceCulture);
            }
        }
        
        internal static string BrokerView_DemoAccountMessage {
            get {
                return ResourceManager.GetString("BrokerView_DemoAccountMessage", resourceCulture);
            }
        }
        
        internal static string BrokerView_DemoAccountSuccess {
            get {
                return ResourceManager.GetString("BrokerView_DemoAccountSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        /// TradeItemView_ has four keys whose suffixes (BrokerRequiredTitle, BrokerSignUp,
        /// BrokerLink, AlertCancel) recur under AccountProfileView_ at the end of the class. The
        /// two prefixes give each group its own entries, so editing one set leaves the other
        /// unchanged.
        /// </summary>
        internal static string TradeItemView_BrokerRequiredTitle {
            get {
                return ResourceManager.GetString("TradeItemView_BrokerRequiredTitle", resourceCulture);
            }
        }
        
        internal static string TradeItemView_BrokerSignUp {
            get {
                return ResourceManager.GetString("TradeItemView_BrokerSignUp", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returned as text like any other entry. No validation or parsing happens in this getter,
        /// so whatever each culture stores is passed through as is.
        /// </summary>
        internal static string TradeItemView_BrokerLink {
            get {
                return ResourceManager.GetString("TradeItemView_BrokerLink", resourceCulture);
            }
        }
        
        internal static string TradeItemView_AlertCancel {
            get {
                return ResourceManager.GetString("TradeItemView_AlertCancel", resourceCulture);
            }
        }
        
        internal static string BrokerView_RiskWarning_CFD {
            get {
                return ResourceManager.GetString("BrokerView_RiskWarning_CFD", resourceCulture);
            }
        }
        
        /// <summary>
        /// BrokerViewModel_ is the only prefix here ending in ViewModel. Its Heading and Message
        /// keys are looked up the same way as every other entry.
        /// </summary>
        internal static string BrokerViewModel_ErrorLoadingBroker_Heading {
            get {
                return ResourceManager.GetString("BrokerViewModel_ErrorLoadingBroker_Heading", resourceCulture);
            }
        }
        
        internal static string BrokerViewModel_ErrorLoadingBroker_Message {
            get {
                return ResourceManager.GetString("BrokerViewModel_ErrorLoadingBroker_Message", resourceCulture);
            }
        }
        
        /// <summary>
        /// ActivateLiveAccount_ has three keys: Header, Prompt and Message. BrokerLogin_Header
        /// after them uses a different prefix even though it shares the Header suffix.
        /// </summary>
        internal static string ActivateLiveAccount_Header {
            get {
                return ResourceManager.GetString("ActivateLiveAccount_Header", resourceCulture);
            }
        }
        
        internal static string ActivateLiveAccount_Prompt {
            get {
                return ResourceManager.GetString("ActivateLiveAccount_Prompt", resourceCulture);
            }
        }
        
        internal static string ActivateLiveAccount_Message {
            get {
                return ResourceManager.GetString("ActivateLiveAccount_Message", resourceCulture);
            }
        }
        
        internal static string BrokerLogin_Header {
            get {
                return ResourceManager.GetString("BrokerLogin_Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// AccountProfileView_ has six keys: LinkAccount and TopUp, then the four suffixes shared
        /// with TradeItemView_. These are the last properties in the class, but a new property can
        /// go anywhere, since order does not affect lookup.
        /// </summary>
        internal static string AccountProfileView_LinkAccount {
            get {
                return ResourceManager.GetString("AccountProfileView_LinkAccount", resourceCulture);
            }
        }
        
        internal static string AccountProfileView_TopUp {
            get {
                return ResourceManager.GetString("AccountProfileView_TopUp", resourceCulture);
            }
        }
        
        internal static string AccountProfileView_BrokerRequiredTitle {
            get {
                return ResourceManager.GetString("AccountProfileView_BrokerRequiredTitle", resourceCulture);
            }
        }
        
        internal static string AccountProfileView_BrokerSignUp {
            get {
                return ResourceManager.GetString("AccountProfileView_BrokerSignUp", resourceCulture);
            }
        }
        
        internal static string AccountProfileView_BrokerLink {
            get {
                return ResourceManager.GetString("AccountProfileView_BrokerLink", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and TradeItemView_AlertCancel are separate entries, so changing only one leaves
        /// the two groups with different text.
        /// </summary>
        internal static string AccountProfileView_AlertCancel {
            get {
                return ResourceManager.GetString("AccountProfileView_AlertCancel", resourceCulture);
            }
        }
    }
}
