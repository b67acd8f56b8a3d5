namespace Obberio.UI.Core.Resx {
    internal partial class Resources_ru {
        
        internal static string EditProfileView_BiographyHeader {
            get {
                return ResourceManager.GetString("EditProfileView_BiographyHeader", resourceCulture);
            }
        }
        
        internal static string EditProfileView_BiographyPlaceholder {
            get {
                return ResourceManager.GetString("EditProfileView_BiographyPlaceholder", resourceCulture);
            }
        }
        
        internal static string EditProfileView_LocationHeader {
            get {
                return ResourceManager.GetString("EditProfileView_LocationHeader", resourceCulture);
            }
        }
        
        internal static string EditProfileView_SecondWebsitePlaceholder {
            get {
                return ResourceManager.GetString("EditProfileView_SecondWebsitePlaceholder", resourceCulture);
            }
        }
        
        internal static string EditProfileView_SecondWebsiteHeader {
            get {
                return ResourceManager.GetString("EditProfileView_SecondWebsiteHeader", resourceCulture);
            }
        }
        
        internal static string EditProfileView_LocationPlaceholder {
            get {
                return ResourceManager.GetString("EditProfileView_LocationPlaceholder", resourceCulture);
            }
        }
        
        internal static string EditProfileView_SaveButton {
            get {
                return ResourceManager.GetString("EditProfileView_SaveButton", resourceCulture);
            }
        }
        
        internal static string EditProfileView_PhotoError_Desc {
            get {
                return ResourceManager.GetString("EditProfileView_PhotoError_Desc", resourceCulture);
            }
        }
        
        internal static string EditProfileView_PhotoError_Title {
            get {
                return ResourceManager.GetString("EditProfileView_PhotoError_Title", resourceCulture);
            }
        }
        
        internal static string EditProfileView_Title {
            get {
                return ResourceManager.GetString("EditProfileView_Title", resourceCulture);
            }
        }
        
        internal static string EditProfileView_DisplayNameHeader {
            get {
                return ResourceManager.GetString("EditProfileView_DisplayNameHeader", resourceCulture);
            }
        }
        
        internal static string EditProfileView_DisplayNamePlaceholder {
            get {
                return ResourceManager.GetString("EditProfileView_DisplayNamePlaceholder", resourceCulture);
            }
        }
        
        internal static string EditProfileView_FirstNameHeader {
            get {
                return ResourceManager.GetString("EditProfileView_FirstNameHeader", resourceCulture);
            }
        }
        
        internal static string EditProfileView_FirstNamePlaceholder {
            get {
                return ResourceManager.GetString("EditProfileView_FirstNamePlaceholder", resourceCulture);
            }
        }
        
        internal static string EditProfileView_LastNameHeader {
            get {
                return ResourceManager.GetString("EditProfileView_LastNameHeader", resourceCulture);
            }
        }
        
        internal static string EditProfileView_LastNamePlaceholder {
            get {
                return ResourceManager.GetString("EditProfileView_LastNamePlaceholder", resourceCulture);
            }
        }
        
        internal static string EditProfileView_WebsiteHeader {
            get {
                return ResourceManager.GetString("EditProfileView_WebsiteHeader", resourceCulture);
            }
        }
        
        internal static string EditProfileView_WebsitePlaceholder {
            get {
                return ResourceManager.GetString("EditProfileView_WebsitePlaceholder", resourceCulture);
            }
        }
        
        internal static string EditProfileView_UpdateError_Title {
            get {
                return ResourceManager.GetString("EditProfileView_UpdateError_Title", resourceCulture);
            }
        }
        
        internal static string EditProfileView_UpdateError_FirstName {
            get {
                return ResourceManager.GetString("EditProfileView_UpdateError_FirstName", resourceCulture);
            }
        }
        
        internal static string EditProfileView_UpdateError_LastName {
            get {
                return ResourceManager.GetString("EditProfileView_UpdateError_LastName", resourceCulture);
            }
        }
        
        internal static string EditProfileView_UpdateError_Website {
            get {
                return ResourceManager.GetString("EditProfileView_UpdateError_Website", resourceCulture);
            }
        }
        
        internal static string EditProfileView_UpdateError_Message {
            get {
                return ResourceManager.GetString("EditProfileView_UpdateError_Message", resourceCulture);
            }
        }
        
        internal static string EnterGroupCodeView_Title {
            get {
                return ResourceManager.GetString("EnterGroupCodeView_Title", resourceCulture);
            }
        }
        
        internal static string EnterGroupCodeView_Subtitle {
            get {
                return ResourceManager.GetString("EnterGroupCodeView_Subtitle", resourceCulture);
            }
        }
        
        internal static string EnterGroupCodeView_DoneButton {
            get {
                return ResourceManager.GetString("EnterGroupCodeView_DoneButton", resourceCulture);
            }
        }
        
        internal static string FollowButton_Text {
            get {
                return ResourceManager.GetString("FollowButton_Text", resourceCulture);
            }
        }
        
        internal static string FollowButton_Text_IsBusy {
            get {
                return ResourceManager.GetString("FollowButton_Text_IsBusy", resourceCulture);
            }
        }
        
        internal static string FollowListView_Title_Following {
            get {
                return ResourceManager.GetString("FollowListView_Title_Following", resourceCulture);
            }
        }
        
        internal static string FollowListView_Title_Followers {
            get {
                return ResourceManager.GetString("FollowListView_Title_Followers", resourceCulture);
            }
        }
        
        internal static string ProfileView_Title_Signals {
            get {
                return ResourceManager.GetString("ProfileView_Title_Signals", resourceCulture);
            }
        }
        
        internal static string ProfileView_Title_Copiers {
            get {
                return ResourceManager.GetString("ProfileView_Title_Copiers", resourceCulture);
            }
        }
        
        internal static string GeneralErrorView_Header {
            get {
                return ResourceManager.GetString("GeneralErrorView_Header", resourceCulture);
            }
        }
        
        internal static string GeneralErrorView_Desc {
            get {
                return ResourceManager.GetString("GeneralErrorView_Desc", resourceCulture);
            }
        }
        
        internal static string GeneralErrorView_RetryButton {
            get {
                return ResourceManager.GetString("GeneralErrorView_RetryButton", resourceCulture);
            }
        }
        
        internal static string GroupChatMediaView_Title {
            get {
                return ResourceManager.GetString("GroupChatMediaView_Title", resourceCulture);
            }
        }
        
        internal static string GroupChatView_FromYou {
            get {
                return ResourceManager.GetString("GroupChatView_FromYou", resourceCulture);
            }
        }
        
        internal static string GroupChatView_FromYour {
            get {
                return ResourceManager.GetString("GroupChatView_FromYour", resourceCulture);
            }
        }
        
        internal static string GroupChatView_LoadEarlier {
            get {
                return ResourceManager.GetString("GroupChatView_LoadEarlier", resourceCulture);
            }
        }
        
        internal static string GroupChatView_LoadError {
            get {
                return ResourceManager.GetString("GroupChatView_LoadError", resourceCulture);
            }
        }
        
        internal static string GroupChatView_LoadRetry {
            get {
                return ResourceManager.GetString("GroupChatView_LoadRetry", resourceCulture);
            }
        }
        
        internal static string GroupChatView_Loading {
            get {
                return ResourceManager.GetString("GroupChatView_Loading", resourceCulture);
            }
        }
        
        internal static string GroupChatView_MessagePlaceholder {
            get {
                return ResourceManager.GetString("GroupChatView_MessagePlaceholder", resourceCulture);
            }
        }
        
        internal static string GroupChatView_SpectatorOnlyDescription {
            get {
                return ResourceManager.GetString("GroupChatView_SpectatorOnlyDescription", resourceCulture);
            }
        }
        
        internal static string EmptyGroupsPlaceholder_CreateGroup {
            get {
                return ResourceManager.GetString("EmptyGroupsPlaceholder_CreateGroup", resourceCulture);
            }
        }
        
        internal static string EmptyGroupsPlaceholder_InviteFriendsDescription {
            get {
                return ResourceManager.GetString("EmptyGroupsPlaceholder_InviteFriendsDescription", resourceCulture);
            }
        }
        
        internal static string GroupChatView_EmptyTitle {
            get {
                return ResourceManager.GetString("GroupChatView_EmptyTitle", resourceCulture);
            }
        }
        
        internal static string GroupChatView_EmptySubtitle {
            get {
                return ResourceManager.GetString("GroupChatView_EmptySubtitle", resourceCulture);
            }
        }
        
        internal static string GroupChatView_EmptyCreateGroup {
            get {
                return ResourceManager.GetString("GroupChatView_EmptyCreateGroup", resourceCulture);
            }
        }
        
        internal static string GroupChatView_EmptyDiscover {
            get {
                return ResourceManager.GetString("GroupChatView_EmptyDiscover", resourceCulture);
            }
        }
        
        internal static string GroupChatView_WelcomeMessage {
            get {
                return ResourceManager.GetString("GroupChatView_WelcomeMessage", resourceCulture);
            }
        }
        
        internal static string GroupChatView_PaidWelcomeMessage {
            get {
                return ResourceManager.GetString("GroupChatView_PaidWelcomeMessage", resourceCulture);
            }
        }
        
        internal static string GroupChatView_PaidWelcomeSubMessage {
            get {
                return ResourceManager.GetString("GroupChatView_PaidWelcomeSubMessage", resourceCulture);
            }
        }
        
        internal static string GroupChatView_PhotoError_Title {
            get {
                return ResourceManager.GetString("GroupChatView_PhotoError_Title", resourceCulture);
            }
        }
        
        internal static string GroupChatView_PhotoError_Desc {
            get {
                return ResourceManager.GetString("GroupChatView_PhotoError_Desc", resourceCulture);
            }
        }
        
        internal static string GroupChatView_ResendAction_Delete {
            get {
                return ResourceManager.GetString("GroupChatView_ResendAction_Delete", resourceCulture);
            }
        }
        
        internal static string GroupChatView_ResendAction_Title {
            get {
                return ResourceManager.GetString("GroupChatView_ResendAction_Title", resourceCulture);
            }
        }
        
        internal static string GroupChatView_ResendAction_TryAgain {
            get {
                return ResourceManager.GetString("GroupChatView_ResendAction_TryAgain", resourceCulture);
            }
        }
        
        internal static string GroupChatView_TradeTapped_Title {
            get {
                return ResourceManager.GetString("GroupChatView_TradeTapped_Title", resourceCulture);
            }
        }
        
        internal static string GroupChatView_TradeTapped_OrderTitle {
            get {
                return ResourceManager.GetString("GroupChatView_TradeTapped_OrderTitle", resourceCulture);
            }
        }
        
        internal static string GroupMemberView_GroupAdmin {
            get {
                return ResourceManager.GetString("GroupMemberView_GroupAdmin", resourceCulture);
            }
        }
        
        internal static string GroupMemberView_GroupCreator {
            get {
                return ResourceManager.GetString("GroupMemberView_GroupCreator", resourceCulture);
            }
        }
        
        internal static string GroupListView_NoGroupsFormatString {
            get {
                return ResourceManager.GetString("GroupListView_NoGroupsFormatString", resourceCulture);
            }
        }
        
        internal static string GroupsListView_ExitGroupMessage {
            get {
                return ResourceManager.GetString("GroupsListView_ExitGroupMessage", resourceCulture);
            }
        }
        
        internal static string GroupsListView_ExitGroupTitle {
            get {
                return ResourceManager.GetString("GroupsListView_ExitGroupTitle", resourceCulture);
            }
        }
        
        internal static string GroupsView_Title {
            get {
                return ResourceManager.GetString("GroupsView_Title", resourceCulture);
            }
        }
        
        internal static string MyGroupsListView_Title {
            get {
                return ResourceManager.GetString("MyGroupsListView_Title", resourceCulture);
            }
        }
        
        internal static string FeedListView_Title {
            get {
                return ResourceManager.GetString("FeedListView_Title", resourceCulture);
            }
        }
        
        internal static string FeedListView_EmptyTitle {
            get {
                return ResourceManager.GetString("FeedListView_EmptyTitle", resourceCulture);
            }
        }
        
        internal static string FeedListView_EmptySubtitle {
            get {
                return ResourceManager.GetString("FeedListView_EmptySubtitle", resourceCulture);
            }
        }
        
        internal static string DiscoverView_Title {
            get {
                return ResourceManager.GetString("DiscoverView_Title", resourceCulture);
            }
        }
        
        internal static string SuggestedView_Title {
            get {
                return ResourceManager.GetString("SuggestedView_Title", resourceCulture);
            }
        }
        
        internal static string SuggestedView_ViewAll {
            get {
                return ResourceManager.GetString("SuggestedView_ViewAll", resourceCulture);
            }
        }
        
        internal static string SuggestedView_MembersHeading {
            get {
                return ResourceManager.GetString("SuggestedView_MembersHeading", resourceCulture);
            }
        }
        
        internal static string SuggestedView_GroupsHeading {
            get {
                return ResourceManager.GetString("SuggestedView_GroupsHeading", resourceCulture);
            }
        }
        
        internal static string SuggestedView_JoinError_Title {
            get {
                return ResourceManager.GetString("SuggestedView_JoinError_Title", resourceCulture);
            }
        }
        
        internal static string SuggestedView_JoinError_Message {
            get {
                return ResourceManager.GetString("SuggestedView_JoinError_Message", resourceCulture);
            }
        }
        
        internal static string SuggestedView_Follow_ButtonText {
            get {
                return ResourceManager.GetString("SuggestedView_Follow_ButtonText", resourceCulture);
            }
        }
        
        internal static string SuggestedView_Join_ButtonText {
            get {
                return ResourceManager.GetString("SuggestedView_Join_ButtonText", resourceCulture);
            }
        }
        
        internal static string AllMembersSuggestionsView_Title {
            get {
                return ResourceManager.GetString("AllMembersSuggestionsView_Title", resourceCulture);
            }
        }
        
        internal static string AllGroupsSuggestionsView_Title {
            get {
                return ResourceManager.GetString("AllGroupsSuggestionsView_Title", resourceCulture);
            }
        }
        
        internal static string ConnectContactsView_Title {
            get {
                return ResourceManager.GetString("ConnectContactsView_Title", resourceCulture);
            }
        }
        
        internal static string ConnectContactsView_ObberioHeading {
            get {
                return ResourceManager.GetString("ConnectContactsView_ObberioHeading", resourceCulture);
            }
        }
        
        internal static string ConnectContactsView_AddressBookHeading {
            get {
                return ResourceManager.GetString("ConnectContactsView_AddressBookHeading", resourceCulture);
            }
        }
        
        internal static string ConnectContactsView_Follow_ButtonText {
            get {
                return ResourceManager.GetString("ConnectContactsView_Follow_ButtonText", resourceCulture);
            }
        }
        
        internal static string ConnectContactsView_Invite_ButtonText {
            get {
                return ResourceManager.GetString("ConnectContactsView_Invite_ButtonText", resourceCulture);
            }
        }
        
        internal static string LeaderBoardView_Title {
            get {
                return ResourceManager.GetString("LeaderBoardView_Title", resourceCulture);
            }
        }
        
        internal static string LeaderBoardView_CalculationNote {
            get {
                return ResourceManager.GetString("LeaderBoardView_CalculationNote", resourceCulture);
            }
        }
        
        internal static string MarketViewChart_ChartError {
            get {
                return ResourceManager.GetString("MarketViewChart_ChartError", resourceCulture);
            }
        }
        
        internal static string MarketViewChart_ChartNoData {
            get {
                return ResourceManager.GetString("MarketViewChart_ChartNoData", resourceCulture);
            }
        }
        
        internal static string MarketPageView_AddToWatchlistButton {
            get {
                return ResourceManager.GetString("MarketPageView_AddToWatchlistButton", resourceCulture);
            }
        }
        
        internal static string MarketPageView_Error_UnableToAddToWatchlist {
            get {
                return ResourceManager.GetString("MarketPageView_Error_UnableToAddToWatchlist", resourceCulture);
            }
        }
        
        internal static string MarketPageView_Error_UnableToRemoveFromWatchlist {
            get {
                return ResourceManager.GetString("MarketPageView_Error_UnableToRemoveFromWatchlist", resourceCulture);
            }
        }
        
        internal static string MarketPageView_RemoveFromWatchlistButton {
            get {
                return ResourceManager.GetString("MarketPageView_RemoveFromWatchlistButton", resourceCulture);
            }
        }
        
        internal static string MarketPriceHistoryView_Interval_OneMinute {
            get {
                return ResourceManager.GetString("MarketPriceHistoryView_Interval_OneMinute", resourceCulture);
            }
        }
        
        internal static string MarketPriceHistoryView_Interval_FiveMinutes {
            get {
                return ResourceManager.GetString("MarketPriceHistoryView_Interval_FiveMinutes", resourceCulture);
            }
        }
        
        internal static string MarketPriceHistoryView_Interval_OneHour {
            get {
                return ResourceManager.GetString("MarketPriceHistoryView_Interval_OneHour", resourceCulture);
            }
        }
        
        internal static string MarketPriceHistoryView_Interval_OneDay {
            get {
                return ResourceManager.GetString("MarketPriceHistoryView_Interval_OneDay", resourceCulture);
            }
        }
        
        internal static string MarketsPageView_AddMarkets_Desc {
            get {
                return ResourceManager.GetString("MarketsPageView_AddMarkets_Desc", resourceCulture);
            }
        }
        
        internal static string MarketsPageView_AddMarkets_Title {
            get {
                return ResourceManager.GetString("MarketsPageView_AddMarkets_Title", resourceCulture);
            }
        }
        
        internal static string MarketsPageView_Title_Watchlist {
            get {
                return ResourceManager.GetString("MarketsPageView_Title_Watchlist", resourceCulture);
            }
        }
        
        internal static string ProfileView_OnBoardingTitle {
            get {
                return ResourceManager.GetString("ProfileView_OnBoardingTitle", resourceCulture);
            }
        }
        
        internal static string ProfileView_OnBoardingSubtitle {
            get {
                return ResourceManager.GetString("ProfileView_OnBoardingSubtitle", resourceCulture);
            }
        }
        
        internal static string ProfileBadge_TradeAchievementsHeading {
            get {
                return ResourceManager.GetString("ProfileBadge_TradeAchievementsHeading", resourceCulture);
            }
        }
        
        internal static string ProfileHeader_FollowersHeader {
            get {
                return ResourceManager.GetString("ProfileHeader_FollowersHeader", resourceCulture);
            }
        }
        
        internal static string ProfileHeader_TotalPnl {
            get {
                return ResourceManager.GetString("ProfileHeader_TotalPnl", resourceCulture);
            }
        }
        
        internal static string ProfileHeader_FollowingHeader {
            get {
                return ResourceManager.GetString("ProfileHeader_FollowingHeader", resourceCulture);
            }
        }
        
        internal static string ProfileHeader_TradesHeader {
            get {
                return ResourceManager.GetString("ProfileHeader_TradesHeader", resourceCulture);
            }
        }
        
        internal static string ProfileStats_ViewFactsheet {
            get {
                return ResourceManager.GetString("ProfileStats_ViewFactsheet", resourceCulture);
            }
        }
        
        internal static string ProfileStats_Min {
            get {
                return ResourceManager.GetString("ProfileStats_Min", resourceCulture);
            }
        }
        
        internal static string ProfileStats_Max {
            get {
                return ResourceManager.GetString("ProfileStats_Max", resourceCulture);
            }
        }
        
        internal static string ProfileStats_LowRisk {
            get {
                return ResourceManager.GetString("ProfileStats_LowRisk", resourceCulture);
            }
        }
        
        internal static string ProfileStats_MediumRisk {
            get {
                return ResourceManager.GetString("ProfileStats_MediumRisk", resourceCulture);
            }
        }
        
        internal static string ProfileStats_HighRisk {
            get {
                return ResourceManager.GetString("ProfileStats_HighRisk", resourceCulture);
            }
        }
        
        internal static string ProfileChart_AverageDay {
            get {
                return ResourceManager.GetString("ProfileChart_AverageDay", resourceCulture);
            }
        }
        
        internal static string ProfileChart_AverageWeek {
            get {
                return ResourceManager.GetString("ProfileChart_AverageWeek", resourceCulture);
            }
        }
        
        internal static string ProfileChart_AverageMonth {
            get {
                return ResourceManager.GetString("ProfileChart_AverageMonth", resourceCulture);
            }
        }
        
        internal static string ProfileChart_AverageYear {
            get {
                return ResourceManager.GetString("ProfileChart_AverageYear", resourceCulture);
            }
        }
        
        internal static string Stats_ProfitabilityLabel {
            get {
                return ResourceManager.GetString("Stats_ProfitabilityLabel", resourceCulture);
            }
        }
        
        internal static string Stats_ReturnLabel {
            get {
                return ResourceManager.GetString("Stats_ReturnLabel", resourceCulture);
            }
        }
        
        internal static string Stats_MaxDrawdownLabel {
            get {
                return ResourceManager.GetString("Stats_MaxDrawdownLabel", resourceCulture);
            }
        }
        
        internal static string Stats_AccountPnl {
            get {
                return ResourceManager.GetString("Stats_AccountPnl", resourceCulture);
            }
        }
        
        internal static string Stats_AccountOpenPnl {
            get {
                return ResourceManager.GetString("Stats_AccountOpenPnl", resourceCulture);
            }
        }
        
        internal static string ProfileStats_TradesLabel {
            get {
                return ResourceManager.GetString("ProfileStats_TradesLabel", resourceCulture);
            }
        }
        
        internal static string SubscriptionsView_Title {
            get {
                return ResourceManager.GetString("SubscriptionsView_Title", resourceCulture);
            }
        }
        
        internal static string SubscriptionsView_AcceptPayments {
            get {
                return ResourceManager.GetString("SubscriptionsView_AcceptPayments", resourceCulture);
            }
        }
        
        internal static string SubscriptionsView_AddButton {
            get {
                return ResourceManager.GetString("SubscriptionsView_AddButton", resourceCulture);
            }
        }
        
        internal static string SubscriptionsView_Connected {
            get {
                return ResourceManager.GetString("SubscriptionsView_Connected", resourceCulture);
            }
        }
        
        internal static string SubscriptionsView_CreateButton {
            get {
                return ResourceManager.GetString("SubscriptionsView_CreateButton", resourceCulture);
            }
        }
        
        internal static string SubscriptionsView_UpdateButton {
            get {
                return ResourceManager.GetString("SubscriptionsView_UpdateButton", resourceCulture);
            }
        }
        
        internal static string SubscriptionsView_PaymentDetails {
            get {
                return ResourceManager.GetString("SubscriptionsView_PaymentDetails", resourceCulture);
            }
        }
        
        internal static string SubscriptionsView_PaymentDetailsNotSet {
            get {
                return ResourceManager.GetString("SubscriptionsView_PaymentDetailsNotSet", resourceCulture);
            }
        }
        
        internal static string TradeDetailView_TitleFormatString {
            get {
                return ResourceManager.GetString("TradeDetailView_TitleFormatString", resourceCulture);
            }
        }
        
        internal static string TradeDetailViewChart_ChartError {
            get {
                return ResourceManager.GetString("TradeDetailViewChart_ChartError", resourceCulture);
            }
        }
        
        internal static string TradeDetailViewChart_ChartLoading {
            get {
                return ResourceManager.GetString("TradeDetailViewChart_ChartLoading", resourceCulture);
            }
        }
        
        internal static string TradeDetailViewChart_ChartNoData {
            get {
                return ResourceManager.GetString("TradeDetailViewChart_ChartNoData", resourceCulture);
            }
        }
        
        internal static string TradeDetailView_ViewComments {
            get {
                return ResourceManager.GetString("TradeDetailView_ViewComments", resourceCulture);
            }
        }
        
        internal static string TradeDetailView_ViewComment {
            get {
                return ResourceManager.GetString("TradeDetailView_ViewComment", resourceCulture);
            }
        }
        
        internal static string TradeDetailView_CommentsHeader {
            get {
                return ResourceManager.GetString("TradeDetailView_CommentsHeader", resourceCulture);
            }
        }
        
        internal static string TradeDetailView_TradeHistoryHeader {
            get {
                return ResourceManager.GetString("TradeDetailView_TradeHistoryHeader", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_EventDescription_Open {
            get {
                return ResourceManager.GetString("UniversalTrade_EventDescription_Open", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_EventDescription_Triggered {
            get {
                return ResourceManager.GetString("UniversalTrade_EventDescription_Triggered", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_EventDescription_Closed {
            get {
                return ResourceManager.GetString("UniversalTrade_EventDescription_Closed", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_EventDescription_Remaining {
            get {
                return ResourceManager.GetString("UniversalTrade_EventDescription_Remaining", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_EventDescription_PartClosed {
            get {
                return ResourceManager.GetString("UniversalTrade_EventDescription_PartClosed", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_EventDescription_HitStop {
            get {
                return ResourceManager.GetString("UniversalTrade_EventDescription_HitStop", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_EventDescription_OrderUpdated {
            get {
                return ResourceManager.GetString("UniversalTrade_EventDescription_OrderUpdated", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_EventDescription_HitLimit {
            get {
                return ResourceManager.GetString("UniversalTrade_EventDescription_HitLimit", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_EventDescription_UpdatedStop {
            get {
                return ResourceManager.GetString("UniversalTrade_EventDescription_UpdatedStop", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_EventDescription_UpdatedLimit {
            get {
                return ResourceManager.GetString("UniversalTrade_EventDescription_UpdatedLimit", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_EventDescription_Pending {
            get {
                return ResourceManager.GetString("UniversalTrade_EventDescription_Pending", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_EventDescription_Cancelled {
            get {
                return ResourceManager.GetString("UniversalTrade_EventDescription_Cancelled", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_EventDescription_Shared {
            get {
                return ResourceManager.GetString("UniversalTrade_EventDescription_Shared", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_EventDescription_MarginCallClosed {
            get {
                return ResourceManager.GetString("UniversalTrade_EventDescription_MarginCallClosed", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_EventDescription_MarketExpiryClosed {
            get {
                return ResourceManager.GetString("UniversalTrade_EventDescription_MarketExpiryClosed", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_EventDescription_Filled {
            get {
                return ResourceManager.GetString("UniversalTrade_EventDescription_Filled", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_TradeTapped_Copy {
            get {
                return ResourceManager.GetString("UniversalTrade_TradeTapped_Copy", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_TradeTapped_Inverse {
            get {
                return ResourceManager.GetString("UniversalTrade_TradeTapped_Inverse", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_TradeTapped_Edit {
            get {
                return ResourceManager.GetString("UniversalTrade_TradeTapped_Edit", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_TradeTapped_Close {
            get {
                return ResourceManager.GetString("UniversalTrade_TradeTapped_Close", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_TradeTapped_CancelOrder {
            get {
                return ResourceManager.GetString("UniversalTrade_TradeTapped_CancelOrder", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_TradeTapped_CommentOnTrade {
            get {
                return ResourceManager.GetString("UniversalTrade_TradeTapped_CommentOnTrade", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_TradeTapped_CommentOnOrder {
            get {
                return ResourceManager.GetString("UniversalTrade_TradeTapped_CommentOnOrder", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_MoreTapped_Like {
            get {
                return ResourceManager.GetString("UniversalTrade_MoreTapped_Like", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_TradeTapped_PublishToGroup {
            get {
                return ResourceManager.GetString("UniversalTrade_TradeTapped_PublishToGroup", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_TradeTapped_GoToMarket {
            get {
                return ResourceManager.GetString("UniversalTrade_TradeTapped_GoToMarket", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_TradeTapped_Title {
            get {
                return ResourceManager.GetString("UniversalTrade_TradeTapped_Title", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_NoStops {
            get {
                return ResourceManager.GetString("UniversalTrade_NoStops", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_NoLimits {
            get {
                return ResourceManager.GetString("UniversalTrade_NoLimits", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_Stake_Description {
            get {
                return ResourceManager.GetString("UniversalTrade_Stake_Description", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_Buy_Description {
            get {
                return ResourceManager.GetString("UniversalTrade_Buy_Description", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_Sell_Description {
            get {
                return ResourceManager.GetString("UniversalTrade_Sell_Description", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_Entry_Description {
            get {
                return ResourceManager.GetString("UniversalTrade_Entry_Description", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_Trigger_Description {
            get {
                return ResourceManager.GetString("UniversalTrade_Trigger_Description", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_LivePrice_Description {
            get {
                return ResourceManager.GetString("UniversalTrade_LivePrice_Description", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_ExitPrice_Description {
            get {
                return ResourceManager.GetString("UniversalTrade_ExitPrice_Description", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_Stop_Description {
            get {
                return ResourceManager.GetString("UniversalTrade_Stop_Description", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_Limit_Description {
            get {
                return ResourceManager.GetString("UniversalTrade_Limit_Description", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_Status_Description {
            get {
                return ResourceManager.GetString("UniversalTrade_Status_Description", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_DemoAccount_Description {
            get {
                return ResourceManager.GetString("UniversalTrade_DemoAccount_Description", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_LiveAccount_Description {
            get {
                return ResourceManager.GetString("UniversalTrade_LiveAccount_Description", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_Status_Pending {
            get {
                return ResourceManager.GetString("UniversalTrade_Status_Pending", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_Status_Filled {
            get {
                return ResourceManager.GetString("UniversalTrade_Status_Filled", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_Status_Open {
            get {
                return ResourceManager.GetString("UniversalTrade_Status_Open", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_Status_Closed {
            get {
                return ResourceManager.GetString("UniversalTrade_Status_Closed", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_Status_PartClosed {
            get {
                return ResourceManager.GetString("UniversalTrade_Status_PartClosed", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_Status_Cancelled {
            get {
                return ResourceManager.GetString("UniversalTrade_Status_Cancelled", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_CopyText {
            get {
                return ResourceManager.GetString("UniversalTrade_CopyText", resourceCulture);
            }
        }
    }
}
