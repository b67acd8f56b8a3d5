namespace Obberio.UI.Core.Resx {
    internal partial class Resources_vi {
        
        internal static string TradeCloseView_GetMarketAlert_Message {
            get {
                return ResourceManager.GetString("TradeCloseView_GetMarketAlert_Message", resourceCulture);
            }
        }
        
        internal static string AlertMessage_Retry {
            get {
                return ResourceManager.GetString("AlertMessage_Retry", resourceCulture);
            }
        }
        
        internal static string TradeCloseView_StopLossDefaultVal {
            get {
                return ResourceManager.GetString("TradeCloseView_StopLossDefaultVal", resourceCulture);
            }
        }
        
        internal static string TradeCloseView_LimitProfitDefaultVal {
            get {
                return ResourceManager.GetString("TradeCloseView_LimitProfitDefaultVal", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_InverseTextLabel {
            get {
                return ResourceManager.GetString("UniversalTrade_InverseTextLabel", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_InversesTextLabel {
            get {
                return ResourceManager.GetString("UniversalTrade_InversesTextLabel", resourceCulture);
            }
        }
        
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
        
        internal static string UniversalTrade_CopyBtnText {
            get {
                return ResourceManager.GetString("UniversalTrade_CopyBtnText", resourceCulture);
            }
        }
        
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
        
        internal static string GroupStatsView_AverageTradesPerMonth {
            get {
                return ResourceManager.GetString("GroupStatsView_AverageTradesPerMonth", resourceCulture);
            }
        }
        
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
        
        internal static string GroupStatsView_NoData {
            get {
                return ResourceManager.GetString("GroupStatsView_NoData", resourceCulture);
            }
        }
        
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
        
        internal static string Discover_Follow {
            get {
                return ResourceManager.GetString("Discover_Follow", resourceCulture);
            }
        }
        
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
        
        internal static string DiscoverTitle_Spotlight {
            get {
                return ResourceManager.GetString("DiscoverTitle_Spotlight", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_Signals {
            get {
                return ResourceManager.GetString("DiscoverTitle_Signals", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_ObberioSignals {
            get {
                return ResourceManager.GetString("DiscoverTitle_ObberioSignals", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_TopLiveAccounts2 {
            get {
                return ResourceManager.GetString("DiscoverTitle_TopLiveAccounts2", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_HotRightNow2 {
            get {
                return ResourceManager.GetString("DiscoverTitle_HotRightNow2", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_HotRightNow3 {
            get {
                return ResourceManager.GetString("DiscoverTitle_HotRightNow3", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_HotRightNow4 {
            get {
                return ResourceManager.GetString("DiscoverTitle_HotRightNow4", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_TopMentors {
            get {
                return ResourceManager.GetString("DiscoverTitle_TopMentors", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_TopCopiers {
            get {
                return ResourceManager.GetString("DiscoverTitle_TopCopiers", resourceCulture);
            }
        }
        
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
        
        internal static string SignalsView_EmptyViewHeader {
            get {
                return ResourceManager.GetString("SignalsView_EmptyViewHeader", resourceCulture);
            }
        }
        
        internal static string CopiersView_EmptyViewHeader {
            get {
                return ResourceManager.GetString("CopiersView_EmptyViewHeader", resourceCulture);
            }
        }
        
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
        
        internal static string GroupChatTemplate_NewMessage {
            get {
                return ResourceManager.GetString("GroupChatTemplate_NewMessage", resourceCulture);
            }
        }
        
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
        
        internal static string ExpandedTradeCard_PartClosed {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_PartClosed", resourceCulture);
            }
        }
        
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
        
        internal static string ExpandedTradeCard_MarginCallClosed {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_MarginCallClosed", resourceCulture);
            }
        }
        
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
        
        internal static string ExpandedTradeCardCurrentUser_Remaining {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_Remaining", resourceCulture);
            }
        }
        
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
        
        internal static string AlertMessage_Close {
            get {
                return ResourceManager.GetString("AlertMessage_Close", resourceCulture);
            }
        }
        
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
        
        internal static string GroupChat_ImageInstruction {
            get {
                return ResourceManager.GetString("GroupChat_ImageInstruction", resourceCulture);
            }
        }
        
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
        
        internal static string TradeActionButton_ClosedTradeText {
            get {
                return ResourceManager.GetString("TradeActionButton_ClosedTradeText", resourceCulture);
            }
        }
        
        internal static string PositionView_You {
            get {
                return ResourceManager.GetString("PositionView_You", resourceCulture);
            }
        }
        
        internal static string Aggregate_CountStringFormat {
            get {
                return ResourceManager.GetString("Aggregate_CountStringFormat", resourceCulture);
            }
        }
        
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
        
        internal static string Share_CopyAction {
            get {
                return ResourceManager.GetString("Share_CopyAction", resourceCulture);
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
        
        internal static string BrokerLoginView_NoAccount {
            get {
                return ResourceManager.GetString("BrokerLoginView_NoAccount", resourceCulture);
            }
        }
        
        internal static string BrokerLoginView_CreateAccount {
            get {
                return ResourceManager.GetString("BrokerLoginView_CreateAccount", resourceCulture);
            }
        }
        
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
    }
}
