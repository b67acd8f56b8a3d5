namespace Obberio.UI.Core.Resx {
    public partial class Resources {

        public static string SignUpTrade_Upgrade {
            get {
                return ResourceManager.GetString("SignUpTrade_Upgrade", resourceCulture);
            }
        }

        public static string SignUpTrade_Done {
            get {
                return ResourceManager.GetString("SignUpTrade_Done", resourceCulture);
            }
        }

        public static string SignUpEndView_Title {
            get {
                return ResourceManager.GetString("SignUpEndView_Title", resourceCulture);
            }
        }

        public static string SignUpEndView_LiveAccount {
            get {
                return ResourceManager.GetString("SignUpEndView_LiveAccount", resourceCulture);
            }
        }

        public static string SignUpEndView_ContinueDemo {
            get {
                return ResourceManager.GetString("SignUpEndView_ContinueDemo", resourceCulture);
            }
        }

        public static string OnBoardingHomeView_Skip {
            get {
                return ResourceManager.GetString("OnBoardingHomeView_Skip", resourceCulture);
            }
        }

        public static string OnBoardingHomeView_FindTraders {
            get {
                return ResourceManager.GetString("OnBoardingHomeView_FindTraders", resourceCulture);
            }
        }

        public static string OnBoardingHomeView_PlaceTrade {
            get {
                return ResourceManager.GetString("OnBoardingHomeView_PlaceTrade", resourceCulture);
            }
        }

        public static string OnBoardingHomeView_CreateGroup {
            get {
                return ResourceManager.GetString("OnBoardingHomeView_CreateGroup", resourceCulture);
            }
        }

        public static string OnBoardingHomeView_ConnectFriends {
            get {
                return ResourceManager.GetString("OnBoardingHomeView_ConnectFriends", resourceCulture);
            }
        }

        public static string LiveAccountPrompt_SignUp {
            get {
                return ResourceManager.GetString("LiveAccountPrompt_SignUp", resourceCulture);
            }
        }

        public static string TradeCloseView_Quantity {
            get {
                return ResourceManager.GetString("TradeCloseView_Quantity", resourceCulture);
            }
        }

        public static string TradeCloseView_Stop {
            get {
                return ResourceManager.GetString("TradeCloseView_Stop", resourceCulture);
            }
        }

        public static string TradeCloseView_TriggerPrice {
            get {
                return ResourceManager.GetString("TradeCloseView_TriggerPrice", resourceCulture);
            }
        }

        public static string TradeCloseView_Limit {
            get {
                return ResourceManager.GetString("TradeCloseView_Limit", resourceCulture);
            }
        }

        public static string TradeCloseView_EntryPrice {
            get {
                return ResourceManager.GetString("TradeCloseView_EntryPrice", resourceCulture);
            }
        }

        public static string TradeCloseView_CloseTradeBtn {
            get {
                return ResourceManager.GetString("TradeCloseView_CloseTradeBtn", resourceCulture);
            }
        }

        public static string TradeCloseView_PartCloseTradeBtn {
            get {
                return ResourceManager.GetString("TradeCloseView_PartCloseTradeBtn", resourceCulture);
            }
        }

        public static string TradeCloseView_CancelOrderBtn {
            get {
                return ResourceManager.GetString("TradeCloseView_CancelOrderBtn", resourceCulture);
            }
        }

        public static string TradeCloseView_PL {
            get {
                return ResourceManager.GetString("TradeCloseView_PL", resourceCulture);
            }
        }

        public static string TradeCloseView_GetMarketAlert_Title {
            get {
                return ResourceManager.GetString("TradeCloseView_GetMarketAlert_Title", resourceCulture);
            }
        }

        public static string TradeCloseView_GetMarketAlert_Message {
            get {
                return ResourceManager.GetString("TradeCloseView_GetMarketAlert_Message", resourceCulture);
            }
        }

        public static string AlertMessage_Retry {
            get {
                return ResourceManager.GetString("AlertMessage_Retry", resourceCulture);
            }
        }

        public static string TradeCloseView_StopLossDefaultVal {
            get {
                return ResourceManager.GetString("TradeCloseView_StopLossDefaultVal", resourceCulture);
            }
        }

        public static string TradeCloseView_LimitProfitDefaultVal {
            get {
                return ResourceManager.GetString("TradeCloseView_LimitProfitDefaultVal", resourceCulture);
            }
        }

        public static string UniversalTrade_InverseTextLabel {
            get {
                return ResourceManager.GetString("UniversalTrade_InverseTextLabel", resourceCulture);
            }
        }

        public static string UniversalTrade_InversesTextLabel {
            get {
                return ResourceManager.GetString("UniversalTrade_InversesTextLabel", resourceCulture);
            }
        }

        public static string UniversalTrade_CommentText {
            get {
                return ResourceManager.GetString("UniversalTrade_CommentText", resourceCulture);
            }
        }

        public static string UniversalTrade_CommentsText {
            get {
                return ResourceManager.GetString("UniversalTrade_CommentsText", resourceCulture);
            }
        }

        public static string UniversalTrade_LikesText {
            get {
                return ResourceManager.GetString("UniversalTrade_LikesText", resourceCulture);
            }
        }

        public static string UniversalTrade_LikeText {
            get {
                return ResourceManager.GetString("UniversalTrade_LikeText", resourceCulture);
            }
        }

        public static string UniversalTrade_CopyBtnText {
            get {
                return ResourceManager.GetString("UniversalTrade_CopyBtnText", resourceCulture);
            }
        }

        public static string TradeWallFilter_FilterWallHeader {
            get {
                return ResourceManager.GetString("TradeWallFilter_FilterWallHeader", resourceCulture);
            }
        }

        public static string TradeWallFilter_TradesOnlyFilter {
            get {
                return ResourceManager.GetString("TradeWallFilter_TradesOnlyFilter", resourceCulture);
            }
        }

        public static string TradeWallFilter_CommentsOnlyFilter {
            get {
                return ResourceManager.GetString("TradeWallFilter_CommentsOnlyFilter", resourceCulture);
            }
        }

        public static string GroupStatsView_AverageTradesPerMonth {
            get {
                return ResourceManager.GetString("GroupStatsView_AverageTradesPerMonth", resourceCulture);
            }
        }

        public static string GroupStatsView_Members {
            get {
                return ResourceManager.GetString("GroupStatsView_Members", resourceCulture);
            }
        }

        public static string GroupStatsView_AverageMessagesPerMonth {
            get {
                return ResourceManager.GetString("GroupStatsView_AverageMessagesPerMonth", resourceCulture);
            }
        }

        public static string GroupStatsView_LifeTimeNetPoints {
            get {
                return ResourceManager.GetString("GroupStatsView_LifeTimeNetPoints", resourceCulture);
            }
        }

        public static string GroupStatsView_AverageNetPointsPerMonth {
            get {
                return ResourceManager.GetString("GroupStatsView_AverageNetPointsPerMonth", resourceCulture);
            }
        }

        public static string GroupStatsView_StatsHeading {
            get {
                return ResourceManager.GetString("GroupStatsView_StatsHeading", resourceCulture);
            }
        }

        public static string GroupStatsView_RecentClosedTradesHeading {
            get {
                return ResourceManager.GetString("GroupStatsView_RecentClosedTradesHeading", resourceCulture);
            }
        }

        public static string GroupStatsView_TopTradedMarketsHeading {
            get {
                return ResourceManager.GetString("GroupStatsView_TopTradedMarketsHeading", resourceCulture);
            }
        }

        public static string GroupStatsView_NoData {
            get {
                return ResourceManager.GetString("GroupStatsView_NoData", resourceCulture);
            }
        }

        public static string GroupChatFilterHeader_Trades {
            get {
                return ResourceManager.GetString("GroupChatFilterHeader_Trades", resourceCulture);
            }
        }

        public static string GroupChatFilterHeader_Comment {
            get {
                return ResourceManager.GetString("GroupChatFilterHeader_Comment", resourceCulture);
            }
        }

        public static string GroupChatFilterHeader_Admin {
            get {
                return ResourceManager.GetString("GroupChatFilterHeader_Admin", resourceCulture);
            }
        }

        public static string GroupChatFilterHeader_Multi {
            get {
                return ResourceManager.GetString("GroupChatFilterHeader_Multi", resourceCulture);
            }
        }

        public static string Discover_Follow {
            get {
                return ResourceManager.GetString("Discover_Follow", resourceCulture);
            }
        }

        public static string DiscoverTitle_Competitions {
            get {
                return ResourceManager.GetString("DiscoverTitle_Competitions", resourceCulture);
            }
        }

        public static string DiscoverTitle_TopLiveAccounts {
            get {
                return ResourceManager.GetString("DiscoverTitle_TopLiveAccounts", resourceCulture);
            }
        }

        public static string DiscoverTitle_TopPaidGroups {
            get {
                return ResourceManager.GetString("DiscoverTitle_TopPaidGroups", resourceCulture);
            }
        }

        public static string DiscoverTitle_TopFreeGroups {
            get {
                return ResourceManager.GetString("DiscoverTitle_TopFreeGroups", resourceCulture);
            }
        }

        public static string DiscoverTitle_MyMentor {
            get {
                return ResourceManager.GetString("DiscoverTitle_MyMentor", resourceCulture);
            }
        }

        public static string DiscoverTitle_TopDemoAccounts {
            get {
                return ResourceManager.GetString("DiscoverTitle_TopDemoAccounts", resourceCulture);
            }
        }

        public static string DiscoverTitle_MostActiveTraders {
            get {
                return ResourceManager.GetString("DiscoverTitle_MostActiveTraders", resourceCulture);
            }
        }

        public static string DiscoverTitle_MostActiveGroups {
            get {
                return ResourceManager.GetString("DiscoverTitle_MostActiveGroups", resourceCulture);
            }
        }

        public static string DiscoverTitle_NewestPaidForGroups {
            get {
                return ResourceManager.GetString("DiscoverTitle_NewestPaidForGroups", resourceCulture);
            }
        }

        public static string DiscoverTitle_HotRightNow {
            get {
                return ResourceManager.GetString("DiscoverTitle_HotRightNow", resourceCulture);
            }
        }

        public static string DiscoverTitle_Spotlight {
            get {
                return ResourceManager.GetString("DiscoverTitle_Spotlight", resourceCulture);
            }
        }

        public static string DiscoverTitle_TopLiveAccounts2 {
            get {
                return ResourceManager.GetString("DiscoverTitle_TopLiveAccounts2", resourceCulture);
            }
        }

        public static string DiscoverTitle_HotRightNow2 {
            get {
                return ResourceManager.GetString("DiscoverTitle_HotRightNow2", resourceCulture);
            }
        }

        public static string DiscoverTitle_HotRightNow3 {
            get {
                return ResourceManager.GetString("DiscoverTitle_HotRightNow3", resourceCulture);
            }
        }

        public static string DiscoverTitle_HotRightNow4 {
            get {
                return ResourceManager.GetString("DiscoverTitle_HotRightNow4", resourceCulture);
            }
        }

        public static string DiscoverTitle_TopMentors {
            get {
                return ResourceManager.GetString("DiscoverTitle_TopMentors", resourceCulture);
            }
        }

        public static string DiscoverTitle_TopCopiers {
            get {
                return ResourceManager.GetString("DiscoverTitle_TopCopiers", resourceCulture);
            }
        }

        public static string PositionsView_StartTradingTxt {
            get {
                return ResourceManager.GetString("PositionsView_StartTradingTxt", resourceCulture);
            }
        }

        public static string PositionsView_PlaceATradeBtnTxt {
            get {
                return ResourceManager.GetString("PositionsView_PlaceATradeBtnTxt", resourceCulture);
            }
        }

        public static string PositionsView_FollowATraderBtnTxt {
            get {
                return ResourceManager.GetString("PositionsView_FollowATraderBtnTxt", resourceCulture);
            }
        }

        public static string SignalsView_EmptyViewHeader {
            get {
                return ResourceManager.GetString("SignalsView_EmptyViewHeader", resourceCulture);
            }
        }

        public static string CopiersView_EmptyViewHeader {
            get {
                return ResourceManager.GetString("CopiersView_EmptyViewHeader", resourceCulture);
            }
        }

        public static string ActivityViewMyGroups_GetChattingTxt {
            get {
                return ResourceManager.GetString("ActivityViewMyGroups_GetChattingTxt", resourceCulture);
            }
        }

        public static string ActivityViewMyGroups_JoinAGroupBtnTxt {
            get {
                return ResourceManager.GetString("ActivityViewMyGroups_JoinAGroupBtnTxt", resourceCulture);
            }
        }

        public static string ActivityViewMyGroups_CreateAGroupBtnTxt {
            get {
                return ResourceManager.GetString("ActivityViewMyGroups_CreateAGroupBtnTxt", resourceCulture);
            }
        }

        public static string ActivityViewMyFeed_PopulateFeedTxt {
            get {
                return ResourceManager.GetString("ActivityViewMyFeed_PopulateFeedTxt", resourceCulture);
            }
        }

        public static string ActivityViewMyFeed_InviteFriendsBtnTxt {
            get {
                return ResourceManager.GetString("ActivityViewMyFeed_InviteFriendsBtnTxt", resourceCulture);
            }
        }

        public static string ActivityViewMyFeed_FollowSomeoneBtnTxt {
            get {
                return ResourceManager.GetString("ActivityViewMyFeed_FollowSomeoneBtnTxt", resourceCulture);
            }
        }

        public static string GroupChatActionSheet_Sharing {
            get {
                return ResourceManager.GetString("GroupChatActionSheet_Sharing", resourceCulture);
            }
        }

        public static string GroupChatActionSheet_Cancel {
            get {
                return ResourceManager.GetString("GroupChatActionSheet_Cancel", resourceCulture);
            }
        }

        public static string GroupChatActionSheet_Trade {
            get {
                return ResourceManager.GetString("GroupChatActionSheet_Trade", resourceCulture);
            }
        }

        public static string GroupChatActionSheet_Image {
            get {
                return ResourceManager.GetString("GroupChatActionSheet_Image", resourceCulture);
            }
        }

        public static string GroupChatTemplate_NewMessage {
            get {
                return ResourceManager.GetString("GroupChatTemplate_NewMessage", resourceCulture);
            }
        }

        public static string ExpandedTradeCard_OrderTriggered {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_OrderTriggered", resourceCulture);
            }
        }

        public static string ExpandedTradeCard_Open {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_Open", resourceCulture);
            }
        }

        public static string ExpandedTradeCard_OrderOpen {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_OrderOpen", resourceCulture);
            }
        }

        public static string ExpandedTradeCard_OrderCancelled {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_OrderCancelled", resourceCulture);
            }
        }

        public static string ExpandedTradeCard_HitStop {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_HitStop", resourceCulture);
            }
        }

        public static string ExpandedTradeCard_HitLimit {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_HitLimit", resourceCulture);
            }
        }

        public static string ExpandedTradeCard_UpdatedStop {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_UpdatedStop", resourceCulture);
            }
        }

        public static string ExpandedTradeCard_UpdatedLimit {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_UpdatedLimit", resourceCulture);
            }
        }

        public static string ExpandedTradeCard_OrderUpdated {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_OrderUpdated", resourceCulture);
            }
        }

        public static string ExpandedTradeCard_Closed {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_Closed", resourceCulture);
            }
        }

        public static string ExpandedTradeCard_PartClosed {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_PartClosed", resourceCulture);
            }
        }

        public static string ExpandedTradeCard_Remaining {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_Remaining", resourceCulture);
            }
        }

        public static string ExpandedTradeCard_TradeShared {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_TradeShared", resourceCulture);
            }
        }

        public static string ExpandedTradeCard_OrderShared {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_OrderShared", resourceCulture);
            }
        }

        public static string ExpandedTradeCard_MarginCallClosed {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_MarginCallClosed", resourceCulture);
            }
        }

        public static string ExpandedTradeCardCurrentUser_OrderTriggered {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_OrderTriggered", resourceCulture);
            }
        }

        public static string ExpandedTradeCardCurrentUser_Open {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_Open", resourceCulture);
            }
        }

        public static string ExpandedTradeCardCurrentUser_OrderOpen {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_OrderOpen", resourceCulture);
            }
        }

        public static string ExpandedTradeCardCurrentUser_OrderCancelled {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_OrderCancelled", resourceCulture);
            }
        }

        public static string ExpandedTradeCardCurrentUser_HitStop {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_HitStop", resourceCulture);
            }
        }

        public static string ExpandedTradeCardCurrentUser_HitLimit {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_HitLimit", resourceCulture);
            }
        }

        public static string ExpandedTradeCardCurrentUser_UpdatedStop {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_UpdatedStop", resourceCulture);
            }
        }

        public static string ExpandedTradeCardCurrentUser_UpdatedLimit {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_UpdatedLimit", resourceCulture);
            }
        }

        public static string ExpandedTradeCardCurrentUser_OrderUpdated {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_OrderUpdated", resourceCulture);
            }
        }

        public static string ExpandedTradeCardCurrentUser_Closed {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_Closed", resourceCulture);
            }
        }

        public static string ExpandedTradeCardCurrentUser_PartClosed {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_PartClosed", resourceCulture);
            }
        }

        public static string ExpandedTradeCardCurrentUser_TradeShared {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_TradeShared", resourceCulture);
            }
        }

        public static string ExpandedTradeCardCurrentUser_OrderShared {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_OrderShared", resourceCulture);
            }
        }

        public static string ExpandedTradeCardCurrentUser_MarginCallClosed {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_MarginCallClosed", resourceCulture);
            }
        }

        public static string ExpandedTradeCardCurrentUser_Remaining {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_Remaining", resourceCulture);
            }
        }

        public static string NotificationChannelPrimary_Id {
            get {
                return ResourceManager.GetString("NotificationChannelPrimary_Id", resourceCulture);
            }
        }

        public static string NotificationChannelPrimary_Name {
            get {
                return ResourceManager.GetString("NotificationChannelPrimary_Name", resourceCulture);
            }
        }

        public static string ViewProfileView_ActivityLabel {
            get {
                return ResourceManager.GetString("ViewProfileView_ActivityLabel", resourceCulture);
            }
        }

        public static string ViewProfileView_FollowModal_Title {
            get {
                return ResourceManager.GetString("ViewProfileView_FollowModal_Title", resourceCulture);
            }
        }

        public static string ViewProfileView_FollowModal_Message {
            get {
                return ResourceManager.GetString("ViewProfileView_FollowModal_Message", resourceCulture);
            }
        }

        public static string ViewProfileView_FollowModal_Follow {
            get {
                return ResourceManager.GetString("ViewProfileView_FollowModal_Follow", resourceCulture);
            }
        }

        public static string AccountView_SettingsLabel {
            get {
                return ResourceManager.GetString("AccountView_SettingsLabel", resourceCulture);
            }
        }

        public static string AccountView_ManageLabel {
            get {
                return ResourceManager.GetString("AccountView_ManageLabel", resourceCulture);
            }
        }

        public static string AccountView_CopierLabel {
            get {
                return ResourceManager.GetString("AccountView_CopierLabel", resourceCulture);
            }
        }

        public static string AccountView_CopierMaxDrawdownLabel {
            get {
                return ResourceManager.GetString("AccountView_CopierMaxDrawdownLabel", resourceCulture);
            }
        }

        public static string AccountView_CopierWarningTriggered {
            get {
                return ResourceManager.GetString("AccountView_CopierWarningTriggered", resourceCulture);
            }
        }

        public static string AccountView_CopierSoftStopTriggered {
            get {
                return ResourceManager.GetString("AccountView_CopierSoftStopTriggered", resourceCulture);
            }
        }

        public static string AccountView_CopierHardStopTriggered {
            get {
                return ResourceManager.GetString("AccountView_CopierHardStopTriggered", resourceCulture);
            }
        }

        public static string CopierMaxDrawdownView_WarningLevelLabel {
            get {
                return ResourceManager.GetString("CopierMaxDrawdownView_WarningLevelLabel", resourceCulture);
            }
        }

        public static string CopierMaxDrawdownView_SoftStopLevelLabel {
            get {
                return ResourceManager.GetString("CopierMaxDrawdownView_SoftStopLevelLabel", resourceCulture);
            }
        }

        public static string CopierMaxDrawdownView_HardStopLevelLabel {
            get {
                return ResourceManager.GetString("CopierMaxDrawdownView_HardStopLevelLabel", resourceCulture);
            }
        }

        public static string ProfileHeader_UnfollowLabel {
            get {
                return ResourceManager.GetString("ProfileHeader_UnfollowLabel", resourceCulture);
            }
        }

        public static string ProfileHeader_ConnectionsLabel {
            get {
                return ResourceManager.GetString("ProfileHeader_ConnectionsLabel", resourceCulture);
            }
        }

        public static string RiskWarning_Message {
            get {
                return ResourceManager.GetString("RiskWarning_Message", resourceCulture);
            }
        }

        public static string RiskWarning_Title {
            get {
                return ResourceManager.GetString("RiskWarning_Title", resourceCulture);
            }
        }

        public static string RiskWarning_Stats {
            get {
                return ResourceManager.GetString("RiskWarning_Stats", resourceCulture);
            }
        }

        public static string AlertMessage_Close {
            get {
                return ResourceManager.GetString("AlertMessage_Close", resourceCulture);
            }
        }

        public static string ProfileStats_TotalPoints {
            get {
                return ResourceManager.GetString("ProfileStats_TotalPoints", resourceCulture);
            }
        }

        public static string ProfileStats_Lowest {
            get {
                return ResourceManager.GetString("ProfileStats_Lowest", resourceCulture);
            }
        }

        public static string ProfileStats_Highest {
            get {
                return ResourceManager.GetString("ProfileStats_Highest", resourceCulture);
            }
        }

        public static string ProfileStats_Message {
            get {
                return ResourceManager.GetString("ProfileStats_Message", resourceCulture);
            }
        }

        public static string ProfileStats_MonthsTotal {
            get {
                return ResourceManager.GetString("ProfileStats_MonthsTotal", resourceCulture);
            }
        }

        public static string GroupChat_ImageInstruction {
            get {
                return ResourceManager.GetString("GroupChat_ImageInstruction", resourceCulture);
            }
        }

        public static string ProfileBadges_Title_HighFive {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_HighFive", resourceCulture);
            }
        }

        public static string ProfileBadges_Message_HighFive {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_HighFive", resourceCulture);
            }
        }

        public static string ProfileBadges_Title_Century {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_Century", resourceCulture);
            }
        }

        public static string ProfileBadges_Message_Century {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_Century", resourceCulture);
            }
        }

        public static string ProfileBadges_Title_DoubleTon {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_DoubleTon", resourceCulture);
            }
        }

        public static string ProfileBadges_Message_DoubleTon {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_DoubleTon", resourceCulture);
            }
        }

        public static string ProfileBadges_Title_Jackpot {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_Jackpot", resourceCulture);
            }
        }

        public static string ProfileBadges_Message_Jackpot {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_Jackpot", resourceCulture);
            }
        }

        public static string ProfileBadges_Title_BreakTheBank {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_BreakTheBank", resourceCulture);
            }
        }

        public static string ProfileBadges_Message_BreakTheBank {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_BreakTheBank", resourceCulture);
            }
        }

        public static string ProfileBadges_Title_PropTrader {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_PropTrader", resourceCulture);
            }
        }

        public static string ProfileBadges_Message_PropTrader {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_PropTrader", resourceCulture);
            }
        }

        public static string ProfileBadges_Title_HeavyWeight {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_HeavyWeight", resourceCulture);
            }
        }

        public static string ProfileBadges_Message_HeavyWeight {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_HeavyWeight", resourceCulture);
            }
        }

        public static string ProfileBadges_Title_Noisemaker {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_Noisemaker", resourceCulture);
            }
        }

        public static string ProfileBadges_Message_Noisemaker {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_Noisemaker", resourceCulture);
            }
        }

        public static string ProfileBadges_Title_ExpertTrader {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_ExpertTrader", resourceCulture);
            }
        }

        public static string ProfileBadges_Message_ExpertTrader {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_ExpertTrader", resourceCulture);
            }
        }

        public static string ProfileBio_BioPlaceholder {
            get {
                return ResourceManager.GetString("ProfileBio_BioPlaceholder", resourceCulture);
            }
        }

        public static string ProfileBio_WebsitePlaceholder {
            get {
                return ResourceManager.GetString("ProfileBio_WebsitePlaceholder", resourceCulture);
            }
        }

        public static string ProfileBio_LocationPlaceholder {
            get {
                return ResourceManager.GetString("ProfileBio_LocationPlaceholder", resourceCulture);
            }
        }

        public static string ProfileBio_SocialPlaceholder {
            get {
                return ResourceManager.GetString("ProfileBio_SocialPlaceholder", resourceCulture);
            }
        }

        public static string AccessMessage_Title {
            get {
                return ResourceManager.GetString("AccessMessage_Title", resourceCulture);
            }
        }

        public static string AccessMessage_Message {
            get {
                return ResourceManager.GetString("AccessMessage_Message", resourceCulture);
            }
        }

        public static string AccessMessage_GrantAccess {
            get {
                return ResourceManager.GetString("AccessMessage_GrantAccess", resourceCulture);
            }
        }

        public static string FeedTrade_EventDescription_Open {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Open", resourceCulture);
            }
        }

        public static string FeedTrade_EventDescription_Triggered {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Triggered", resourceCulture);
            }
        }

        public static string FeedTrade_EventDescription_Closed {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Closed", resourceCulture);
            }
        }

        public static string FeedTrade_EventDescription_Remaining {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Remaining", resourceCulture);
            }
        }

        public static string FeedTrade_EventDescription_PartClosed {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_PartClosed", resourceCulture);
            }
        }

        public static string FeedTrade_EventDescription_HitStop {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_HitStop", resourceCulture);
            }
        }

        public static string FeedTrade_EventDescription_OrderUpdated {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_OrderUpdated", resourceCulture);
            }
        }

        public static string FeedTrade_EventDescription_HitLimit {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_HitLimit", resourceCulture);
            }
        }

        public static string FeedTrade_EventDescription_UpdatedStop {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_UpdatedStop", resourceCulture);
            }
        }

        public static string FeedTrade_EventDescription_UpdatedLimit {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_UpdatedLimit", resourceCulture);
            }
        }

        public static string FeedTrade_EventDescription_Pending {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Pending", resourceCulture);
            }
        }

        public static string FeedTrade_EventDescription_Cancelled {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Cancelled", resourceCulture);
            }
        }

        public static string FeedTrade_EventDescription_Shared {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Shared", resourceCulture);
            }
        }

        public static string FeedTrade_EventDescription_MarginCallClosed {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_MarginCallClosed", resourceCulture);
            }
        }

        public static string FeedTrade_EventDescription_MarketExpiryClosed {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_MarketExpiryClosed", resourceCulture);
            }
        }

        public static string FeedTrade_EventDescription_Filled {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Filled", resourceCulture);
            }
        }

        public static string TradeActionButton_CopyText {
            get {
                return ResourceManager.GetString("TradeActionButton_CopyText", resourceCulture);
            }
        }

        public static string TradeActionButton_InverseText {
            get {
                return ResourceManager.GetString("TradeActionButton_InverseText", resourceCulture);
            }
        }

        public static string TradeActionButton_EditText {
            get {
                return ResourceManager.GetString("TradeActionButton_EditText", resourceCulture);
            }
        }

        public static string TradeActionButton_CloseText {
            get {
                return ResourceManager.GetString("TradeActionButton_CloseText", resourceCulture);
            }
        }
    }
}
