namespace Obberio.UI.Resources.Localization {
    
    internal partial class AppResources {

        internal static string MissedReason_TradingAccountDisabled {
            get {
                return ResourceManager.GetString("MissedReason_TradingAccountDisabled", resourceCulture);
            }
        }
        
        internal static string MissedReason_UnableCalcLotSizing {
            get {
                return ResourceManager.GetString("MissedReason_UnableCalcLotSizing", resourceCulture);
            }
        }
        
        internal static string MissedViewModel_Reason_Title {
            get {
                return ResourceManager.GetString("MissedViewModel_Reason_Title", resourceCulture);
            }
        }
        
        internal static string MonthProfileView_Title {
            get {
                return ResourceManager.GetString("MonthProfileView_Title", resourceCulture);
            }
        }
        
        internal static string More_Text {
            get {
                return ResourceManager.GetString("More_Text", resourceCulture);
            }
        }
        
        internal static string MyGroupsListView_LastUpdated {
            get {
                return ResourceManager.GetString("MyGroupsListView_LastUpdated", resourceCulture);
            }
        }
        
        internal static string MyGroupsListView_Title {
            get {
                return ResourceManager.GetString("MyGroupsListView_Title", resourceCulture);
            }
        }
        
        internal static string NavigationBar_AvailableMargin {
            get {
                return ResourceManager.GetString("NavigationBar_AvailableMargin", resourceCulture);
            }
        }
        
        internal static string NavigationBar_Balance {
            get {
                return ResourceManager.GetString("NavigationBar_Balance", resourceCulture);
            }
        }
        
        internal static string NavigationBar_Funds {
            get {
                return ResourceManager.GetString("NavigationBar_Funds", resourceCulture);
            }
        }
        
        internal static string NavigationBar_ProfitLoss {
            get {
                return ResourceManager.GetString("NavigationBar_ProfitLoss", resourceCulture);
            }
        }
        
        internal static string NavigationBar_Subtitle_Known {
            get {
                return ResourceManager.GetString("NavigationBar_Subtitle_Known", resourceCulture);
            }
        }
        
        internal static string NavigationBar_Subtitle_Unknown {
            get {
                return ResourceManager.GetString("NavigationBar_Subtitle_Unknown", resourceCulture);
            }
        }
        
        internal static string NewMessageView_MoreNewMessagesText {
            get {
                return ResourceManager.GetString("NewMessageView_MoreNewMessagesText", resourceCulture);
            }
        }
        
        internal static string NewMessageView_NewMessagesText {
            get {
                return ResourceManager.GetString("NewMessageView_NewMessagesText", resourceCulture);
            }
        }
        
        internal static string NonExpiringMarket {
            get {
                return ResourceManager.GetString("NonExpiringMarket", resourceCulture);
            }
        }
        
        internal static string NotFoundView_BackButton {
            get {
                return ResourceManager.GetString("NotFoundView_BackButton", resourceCulture);
            }
        }
        
        internal static string NotFoundView_Error_1 {
            get {
                return ResourceManager.GetString("NotFoundView_Error_1", resourceCulture);
            }
        }
        
        internal static string NotFoundView_Error_2 {
            get {
                return ResourceManager.GetString("NotFoundView_Error_2", resourceCulture);
            }
        }
        
        internal static string Notification_LatestMessage {
            get {
                return ResourceManager.GetString("Notification_LatestMessage", resourceCulture);
            }
        }
        
        internal static string Notification_NewMessage {
            get {
                return ResourceManager.GetString("Notification_NewMessage", resourceCulture);
            }
        }
        
        internal static string Notification_NewMessages {
            get {
                return ResourceManager.GetString("Notification_NewMessages", resourceCulture);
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
        
        internal static string NullValueString {
            get {
                return ResourceManager.GetString("NullValueString", resourceCulture);
            }
        }
        
        internal static string OnBoarding_Next {
            get {
                return ResourceManager.GetString("OnBoarding_Next", resourceCulture);
            }
        }
        
        internal static string OnBoarding_Skip {
            get {
                return ResourceManager.GetString("OnBoarding_Skip", resourceCulture);
            }
        }
        
        internal static string OnBoardingHomeView_ConnectFriends {
            get {
                return ResourceManager.GetString("OnBoardingHomeView_ConnectFriends", resourceCulture);
            }
        }
        
        internal static string OnBoardingHomeView_CreateGroup {
            get {
                return ResourceManager.GetString("OnBoardingHomeView_CreateGroup", resourceCulture);
            }
        }
        
        internal static string OnBoardingHomeView_FindTraders {
            get {
                return ResourceManager.GetString("OnBoardingHomeView_FindTraders", resourceCulture);
            }
        }
        
        internal static string OnBoardingHomeView_PlaceTrade {
            get {
                return ResourceManager.GetString("OnBoardingHomeView_PlaceTrade", resourceCulture);
            }
        }
        
        internal static string OnBoardingHomeView_Skip {
            get {
                return ResourceManager.GetString("OnBoardingHomeView_Skip", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_AnalysePerformance {
            get {
                return ResourceManager.GetString("OnBoardingTags_AnalysePerformance", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_Beginner {
            get {
                return ResourceManager.GetString("OnBoardingTags_Beginner", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_Bonds {
            get {
                return ResourceManager.GetString("OnBoardingTags_Bonds", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_Commodities {
            get {
                return ResourceManager.GetString("OnBoardingTags_Commodities", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_CompareMyselfToOthers {
            get {
                return ResourceManager.GetString("OnBoardingTags_CompareMyselfToOthers", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_CopyExperts {
            get {
                return ResourceManager.GetString("OnBoardingTags_CopyExperts", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_Cryptocurrency {
            get {
                return ResourceManager.GetString("OnBoardingTags_Cryptocurrency", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_Equities {
            get {
                return ResourceManager.GetString("OnBoardingTags_Equities", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_Expert {
            get {
                return ResourceManager.GetString("OnBoardingTags_Expert", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_FindGreatTrades {
            get {
                return ResourceManager.GetString("OnBoardingTags_FindGreatTrades", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_Forex {
            get {
                return ResourceManager.GetString("OnBoardingTags_Forex", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_GoalsHeader {
            get {
                return ResourceManager.GetString("OnBoardingTags_GoalsHeader", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_Indices {
            get {
                return ResourceManager.GetString("OnBoardingTags_Indices", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_Intermediate {
            get {
                return ResourceManager.GetString("OnBoardingTags_Intermediate", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_LearnToTrade {
            get {
                return ResourceManager.GetString("OnBoardingTags_LearnToTrade", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_LongTerm {
            get {
                return ResourceManager.GetString("OnBoardingTags_LongTerm", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_MarketsHeader {
            get {
                return ResourceManager.GetString("OnBoardingTags_MarketsHeader", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_MarketsNotSure {
            get {
                return ResourceManager.GetString("OnBoardingTags_MarketsNotSure", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_MediumTerm {
            get {
                return ResourceManager.GetString("OnBoardingTags_MediumTerm", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_MeetOtherTraders {
            get {
                return ResourceManager.GetString("OnBoardingTags_MeetOtherTraders", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_Mentor {
            get {
                return ResourceManager.GetString("OnBoardingTags_Mentor", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_MonetiseMySignals {
            get {
                return ResourceManager.GetString("OnBoardingTags_MonetiseMySignals", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_ShortTerm {
            get {
                return ResourceManager.GetString("OnBoardingTags_ShortTerm", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_TradeDurationHeader {
            get {
                return ResourceManager.GetString("OnBoardingTags_TradeDurationHeader", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_TradeDurationNotSure {
            get {
                return ResourceManager.GetString("OnBoardingTags_TradeDurationNotSure", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_TradeWithFriends {
            get {
                return ResourceManager.GetString("OnBoardingTags_TradeWithFriends", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_TradingExperienceHeader {
            get {
                return ResourceManager.GetString("OnBoardingTags_TradingExperienceHeader", resourceCulture);
            }
        }
        
        internal static string OnBoardingTagsView_AlertHeader {
            get {
                return ResourceManager.GetString("OnBoardingTagsView_AlertHeader", resourceCulture);
            }
        }
        
        internal static string OnBoardingTagsView_AlertMessage {
            get {
                return ResourceManager.GetString("OnBoardingTagsView_AlertMessage", resourceCulture);
            }
        }
        
        internal static string OnBoardingTagsView_Subtitle {
            get {
                return ResourceManager.GetString("OnBoardingTagsView_Subtitle", resourceCulture);
            }
        }
        
        internal static string OnBoardingTagsView_Title {
            get {
                return ResourceManager.GetString("OnBoardingTagsView_Title", resourceCulture);
            }
        }
        
        internal static string OpenPositionsView_Column_EntryClosedPrice {
            get {
                return ResourceManager.GetString("OpenPositionsView_Column_EntryClosedPrice", resourceCulture);
            }
        }
        
        internal static string OpenPositionsView_Column_EntryMarketPrice {
            get {
                return ResourceManager.GetString("OpenPositionsView_Column_EntryMarketPrice", resourceCulture);
            }
        }
        
        internal static string OpenPositionsView_Column_ProfitLoss {
            get {
                return ResourceManager.GetString("OpenPositionsView_Column_ProfitLoss", resourceCulture);
            }
        }
        
        internal static string OpenPositionsView_Column_Quantity {
            get {
                return ResourceManager.GetString("OpenPositionsView_Column_Quantity", resourceCulture);
            }
        }
        
        internal static string OpenPositionsView_Column_TriggerMarketPrice {
            get {
                return ResourceManager.GetString("OpenPositionsView_Column_TriggerMarketPrice", resourceCulture);
            }
        }
        
        internal static string OpenPositionsView_EmptySubtitle {
            get {
                return ResourceManager.GetString("OpenPositionsView_EmptySubtitle", resourceCulture);
            }
        }
        
        internal static string OpenPositionsView_EmptyTitle {
            get {
                return ResourceManager.GetString("OpenPositionsView_EmptyTitle", resourceCulture);
            }
        }
        
        internal static string OpenPositionsView_EntryMarketPriceSeparator {
            get {
                return ResourceManager.GetString("OpenPositionsView_EntryMarketPriceSeparator", resourceCulture);
            }
        }
        
        internal static string OpenPositionsView_Title {
            get {
                return ResourceManager.GetString("OpenPositionsView_Title", resourceCulture);
            }
        }
        
        internal static string OpenPositionsView_UnknownPrice {
            get {
                return ResourceManager.GetString("OpenPositionsView_UnknownPrice", resourceCulture);
            }
        }
        
        internal static string OpenPositionsViewModel_CloseConfirmDescription {
            get {
                return ResourceManager.GetString("OpenPositionsViewModel_CloseConfirmDescription", resourceCulture);
            }
        }
        
        internal static string OpenPositionsViewModel_CloseConfirmTitle {
            get {
                return ResourceManager.GetString("OpenPositionsViewModel_CloseConfirmTitle", resourceCulture);
            }
        }
        
        internal static string OpenPositionsViewModel_FetchErrorDescription {
            get {
                return ResourceManager.GetString("OpenPositionsViewModel_FetchErrorDescription", resourceCulture);
            }
        }
        
        internal static string OpenPositionsViewModel_FetchErrorTitle {
            get {
                return ResourceManager.GetString("OpenPositionsViewModel_FetchErrorTitle", resourceCulture);
            }
        }
        
        internal static string OpenPositionsViewModel_PartCloseConfirmDescription {
            get {
                return ResourceManager.GetString("OpenPositionsViewModel_PartCloseConfirmDescription", resourceCulture);
            }
        }
        
        internal static string OpenPositionsViewModel_PartCloseConfirmTitle {
            get {
                return ResourceManager.GetString("OpenPositionsViewModel_PartCloseConfirmTitle", resourceCulture);
            }
        }
        
        internal static string OrderPositionsView_EmptySubtitle {
            get {
                return ResourceManager.GetString("OrderPositionsView_EmptySubtitle", resourceCulture);
            }
        }
        
        internal static string OrderPositionsView_EmptyTitle {
            get {
                return ResourceManager.GetString("OrderPositionsView_EmptyTitle", resourceCulture);
            }
        }
        
        internal static string OrderPositionsView_Title {
            get {
                return ResourceManager.GetString("OrderPositionsView_Title", resourceCulture);
            }
        }
        
        internal static string OrderPositionsViewModel_ActionSheetCancel {
            get {
                return ResourceManager.GetString("OrderPositionsViewModel_ActionSheetCancel", resourceCulture);
            }
        }
        
        internal static string OrderPositionsViewModel_ActionSheetPublish {
            get {
                return ResourceManager.GetString("OrderPositionsViewModel_ActionSheetPublish", resourceCulture);
            }
        }
        
        internal static string OrderPositionsViewModel_CloseConfirmDescription {
            get {
                return ResourceManager.GetString("OrderPositionsViewModel_CloseConfirmDescription", resourceCulture);
            }
        }
        
        internal static string OrderPositionsViewModel_CloseConfirmTitle {
            get {
                return ResourceManager.GetString("OrderPositionsViewModel_CloseConfirmTitle", resourceCulture);
            }
        }
        
        internal static string OrderPositionsViewModel_FetchErrorDescription {
            get {
                return ResourceManager.GetString("OrderPositionsViewModel_FetchErrorDescription", resourceCulture);
            }
        }
        
        internal static string OrderPositionsViewModel_FetchErrorTitle {
            get {
                return ResourceManager.GetString("OrderPositionsViewModel_FetchErrorTitle", resourceCulture);
            }
        }
        
        internal static string OrderValidation_InvalidBuyLimitTriggerPrice {
            get {
                return ResourceManager.GetString("OrderValidation_InvalidBuyLimitTriggerPrice", resourceCulture);
            }
        }
        
        internal static string OrderValidation_InvalidBuyStopTriggerPrice {
            get {
                return ResourceManager.GetString("OrderValidation_InvalidBuyStopTriggerPrice", resourceCulture);
            }
        }
        
        internal static string OrderValidation_InvalidSellLimitTriggerPrice {
            get {
                return ResourceManager.GetString("OrderValidation_InvalidSellLimitTriggerPrice", resourceCulture);
            }
        }
        
        internal static string OrderValidation_InvalidSellStopTriggerPrice {
            get {
                return ResourceManager.GetString("OrderValidation_InvalidSellStopTriggerPrice", resourceCulture);
            }
        }
        
        internal static string OrderValidation_MissingOrderType {
            get {
                return ResourceManager.GetString("OrderValidation_MissingOrderType", resourceCulture);
            }
        }
        
        internal static string OrderValidation_MissingTriggerPrice {
            get {
                return ResourceManager.GetString("OrderValidation_MissingTriggerPrice", resourceCulture);
            }
        }
        
        internal static string OrderValidation_OrderValidationTitle {
            get {
                return ResourceManager.GetString("OrderValidation_OrderValidationTitle", resourceCulture);
            }
        }
        
        internal static string OrderView_Title {
            get {
                return ResourceManager.GetString("OrderView_Title", resourceCulture);
            }
        }
        
        internal static string PasswordValidation_PasswordsMustMatch {
            get {
                return ResourceManager.GetString("PasswordValidation_PasswordsMustMatch", resourceCulture);
            }
        }
        
        internal static string Obberio_SupportPhoneNumber {
            get {
                return ResourceManager.GetString("Obberio_SupportPhoneNumber", resourceCulture);
            }
        }
        
        internal static string ObberioTermsView_NoActivityAlertMessage {
            get {
                return ResourceManager.GetString("ObberioTermsView_NoActivityAlertMessage", resourceCulture);
            }
        }
        
        internal static string ObberioTermsView_NoActivityAlertTitle {
            get {
                return ResourceManager.GetString("ObberioTermsView_NoActivityAlertTitle", resourceCulture);
            }
        }
        
        internal static string ObberioWebViewCancelMessage {
            get {
                return ResourceManager.GetString("ObberioWebViewCancelMessage", resourceCulture);
            }
        }
        
        internal static string ObberioWebViewCancelSignup_Heading {
            get {
                return ResourceManager.GetString("ObberioWebViewCancelSignup_Heading", resourceCulture);
            }
        }
        
        internal static string PersonalDetails_ValidationErrorsTitle {
            get {
                return ResourceManager.GetString("PersonalDetails_ValidationErrorsTitle", resourceCulture);
            }
        }
        
        internal static string PhoneNumberValidation_ContainsCountryCodeMessage {
            get {
                return ResourceManager.GetString("PhoneNumberValidation_ContainsCountryCodeMessage", resourceCulture);
            }
        }
        
        internal static string PhoneNumberValidation_ContainsCountryCodeTitle {
            get {
                return ResourceManager.GetString("PhoneNumberValidation_ContainsCountryCodeTitle", resourceCulture);
            }
        }
        
        internal static string PhoneNumberValidation_MissingNumberMessage {
            get {
                return ResourceManager.GetString("PhoneNumberValidation_MissingNumberMessage", resourceCulture);
            }
        }
        
        internal static string PhoneNumberValidation_MissingNumberTitle {
            get {
                return ResourceManager.GetString("PhoneNumberValidation_MissingNumberTitle", resourceCulture);
            }
        }
        
        internal static string PicturePickerService_iOS_TakePhoto {
            get {
                return ResourceManager.GetString("PicturePickerService_iOS_TakePhoto", resourceCulture);
            }
        }
        
        internal static string PicturePickerService_iOS_UseLibrary {
            get {
                return ResourceManager.GetString("PicturePickerService_iOS_UseLibrary", resourceCulture);
            }
        }
        
        internal static string PicturePickerService_Prompt {
            get {
                return ResourceManager.GetString("PicturePickerService_Prompt", resourceCulture);
            }
        }
        
        internal static string PositionsView_FollowATraderBtnTxt {
            get {
                return ResourceManager.GetString("PositionsView_FollowATraderBtnTxt", resourceCulture);
            }
        }
        
        internal static string PositionsView_PlaceATradeBtnTxt {
            get {
                return ResourceManager.GetString("PositionsView_PlaceATradeBtnTxt", resourceCulture);
            }
        }
        
        internal static string PositionsView_StartTradingTxt {
            get {
                return ResourceManager.GetString("PositionsView_StartTradingTxt", resourceCulture);
            }
        }
        
        internal static string PositionsView_Title {
            get {
                return ResourceManager.GetString("PositionsView_Title", resourceCulture);
            }
        }
        
        internal static string PositionView_You {
            get {
                return ResourceManager.GetString("PositionView_You", resourceCulture);
            }
        }
        
        internal static string Pound_Sign {
            get {
                return ResourceManager.GetString("Pound_Sign", resourceCulture);
            }
        }
        
        internal static string ProfileBadge_TradeAchievementsHeading {
            get {
                return ResourceManager.GetString("ProfileBadge_TradeAchievementsHeading", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Message_BreakTheBank {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_BreakTheBank", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Message_Century {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_Century", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Message_DoubleTon {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_DoubleTon", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Message_ExpertTrader {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_ExpertTrader", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Message_HeavyWeight {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_HeavyWeight", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Message_HighFive {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_HighFive", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Message_Jackpot {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_Jackpot", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Message_Noisemaker {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_Noisemaker", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Message_PropTrader {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_PropTrader", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Title_BreakTheBank {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_BreakTheBank", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Title_Century {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_Century", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Title_DoubleTon {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_DoubleTon", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Title_ExpertTrader {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_ExpertTrader", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Title_HeavyWeight {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_HeavyWeight", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Title_HighFive {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_HighFive", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Title_Jackpot {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_Jackpot", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Title_Noisemaker {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_Noisemaker", resourceCulture);
            }
        }
        
        internal static string ProfileBadges_Title_PropTrader {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_PropTrader", resourceCulture);
            }
        }
        
        internal static string ProfileBio_BioPlaceholder {
            get {
                return ResourceManager.GetString("ProfileBio_BioPlaceholder", resourceCulture);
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
        
        internal static string ProfileBio_WebsitePlaceholder {
            get {
                return ResourceManager.GetString("ProfileBio_WebsitePlaceholder", resourceCulture);
            }
        }
        
        internal static string ProfileChart_AverageDay {
            get {
                return ResourceManager.GetString("ProfileChart_AverageDay", resourceCulture);
            }
        }
        
        internal static string ProfileChart_AverageMonth {
            get {
                return ResourceManager.GetString("ProfileChart_AverageMonth", resourceCulture);
            }
        }
        
        internal static string ProfileChart_AverageWeek {
            get {
                return ResourceManager.GetString("ProfileChart_AverageWeek", resourceCulture);
            }
        }
        
        internal static string ProfileChart_AverageYear {
            get {
                return ResourceManager.GetString("ProfileChart_AverageYear", resourceCulture);
            }
        }
        
        internal static string ProfileHeader_ConnectionsLabel {
            get {
                return ResourceManager.GetString("ProfileHeader_ConnectionsLabel", resourceCulture);
            }
        }
        
        internal static string ProfileHeader_FollowersHeader {
            get {
                return ResourceManager.GetString("ProfileHeader_FollowersHeader", resourceCulture);
            }
        }
        
        internal static string ProfileHeader_FollowingHeader {
            get {
                return ResourceManager.GetString("ProfileHeader_FollowingHeader", resourceCulture);
            }
        }
        
        internal static string ProfileHeader_TotalPnl {
            get {
                return ResourceManager.GetString("ProfileHeader_TotalPnl", resourceCulture);
            }
        }
        
        internal static string ProfileHeader_TradesHeader {
            get {
                return ResourceManager.GetString("ProfileHeader_TradesHeader", resourceCulture);
            }
        }
        
        internal static string ProfileHeader_UnfollowLabel {
            get {
                return ResourceManager.GetString("ProfileHeader_UnfollowLabel", resourceCulture);
            }
        }
        
        internal static string ProfileHeaderTemplate_EquityGuideTitle {
            get {
                return ResourceManager.GetString("ProfileHeaderTemplate_EquityGuideTitle", resourceCulture);
            }
        }
        
        internal static string ProfileHeaderTemplate_FeeTitle {
            get {
                return ResourceManager.GetString("ProfileHeaderTemplate_FeeTitle", resourceCulture);
            }
        }
        
        internal static string ProfileHeaderTemplate_FreeLabel {
            get {
                return ResourceManager.GetString("ProfileHeaderTemplate_FreeLabel", resourceCulture);
            }
        }
        
        internal static string ProfileHeaderTemplate_IntervalLabel {
            get {
                return ResourceManager.GetString("ProfileHeaderTemplate_IntervalLabel", resourceCulture);
            }
        }
        
        internal static string ProfileHistoryView_ClosedTitle {
            get {
                return ResourceManager.GetString("ProfileHistoryView_ClosedTitle", resourceCulture);
            }
        }
        
        internal static string ProfileHistoryView_Description {
            get {
                return ResourceManager.GetString("ProfileHistoryView_Description", resourceCulture);
            }
        }
        
        internal static string ProfileHistoryView_Mentor {
            get {
                return ResourceManager.GetString("ProfileHistoryView_Mentor", resourceCulture);
            }
        }
        
        internal static string ProfileHistoryView_NoClosedTrades {
            get {
                return ResourceManager.GetString("ProfileHistoryView_NoClosedTrades", resourceCulture);
            }
        }
        
        internal static string ProfileHistoryView_NoOpenTrades {
            get {
                return ResourceManager.GetString("ProfileHistoryView_NoOpenTrades", resourceCulture);
            }
        }
        
        internal static string ProfileHistoryView_NoPendingOrders {
            get {
                return ResourceManager.GetString("ProfileHistoryView_NoPendingOrders", resourceCulture);
            }
        }
        
        internal static string ProfileHistoryView_OpenTitle {
            get {
                return ResourceManager.GetString("ProfileHistoryView_OpenTitle", resourceCulture);
            }
        }
        
        internal static string ProfileHistoryView_OrderTitle {
            get {
                return ResourceManager.GetString("ProfileHistoryView_OrderTitle", resourceCulture);
            }
        }
        
        internal static string ProfileHistoryView_Title {
            get {
                return ResourceManager.GetString("ProfileHistoryView_Title", resourceCulture);
            }
        }
        
        internal static string ProfileStats_Highest {
            get {
                return ResourceManager.GetString("ProfileStats_Highest", resourceCulture);
            }
        }
        
        internal static string ProfileStats_HighRisk {
            get {
                return ResourceManager.GetString("ProfileStats_HighRisk", resourceCulture);
            }
        }
        
        internal static string ProfileStats_Losses {
            get {
                return ResourceManager.GetString("ProfileStats_Losses", resourceCulture);
            }
        }
        
        internal static string ProfileStats_Lowest {
            get {
                return ResourceManager.GetString("ProfileStats_Lowest", resourceCulture);
            }
        }
        
        internal static string ProfileStats_LowRisk {
            get {
                return ResourceManager.GetString("ProfileStats_LowRisk", resourceCulture);
            }
        }
        
        internal static string ProfileStats_Max {
            get {
                return ResourceManager.GetString("ProfileStats_Max", resourceCulture);
            }
        }
        
        internal static string ProfileStats_MediumRisk {
            get {
                return ResourceManager.GetString("ProfileStats_MediumRisk", resourceCulture);
            }
        }
        
        internal static string ProfileStats_Message {
            get {
                return ResourceManager.GetString("ProfileStats_Message", resourceCulture);
            }
        }
        
        internal static string ProfileStats_Min {
            get {
                return ResourceManager.GetString("ProfileStats_Min", resourceCulture);
            }
        }
        
        internal static string ProfileStats_MonthsTotal {
            get {
                return ResourceManager.GetString("ProfileStats_MonthsTotal", resourceCulture);
            }
        }
        
        internal static string ProfileStats_NoStatsAvailable {
            get {
                return ResourceManager.GetString("ProfileStats_NoStatsAvailable", resourceCulture);
            }
        }
        
        internal static string ProfileStats_TotalPoints {
            get {
                return ResourceManager.GetString("ProfileStats_TotalPoints", resourceCulture);
            }
        }
        
        internal static string ProfileStats_TradesLabel {
            get {
                return ResourceManager.GetString("ProfileStats_TradesLabel", resourceCulture);
            }
        }
        
        internal static string ProfileStats_ViewFactsheet {
            get {
                return ResourceManager.GetString("ProfileStats_ViewFactsheet", resourceCulture);
            }
        }
        
        internal static string ProfileStats_Wins {
            get {
                return ResourceManager.GetString("ProfileStats_Wins", resourceCulture);
            }
        }
        
        internal static string ProfileView_AccountReturnHistoryTitle {
            get {
                return ResourceManager.GetString("ProfileView_AccountReturnHistoryTitle", resourceCulture);
            }
        }
        
        internal static string ProfileView_Closed {
            get {
                return ResourceManager.GetString("ProfileView_Closed", resourceCulture);
            }
        }
        
        internal static string ProfileView_CopySetupPayment_Message {
            get {
                return ResourceManager.GetString("ProfileView_CopySetupPayment_Message", resourceCulture);
            }
        }
        
        internal static string ProfileView_MarketsTradedTitle {
            get {
                return ResourceManager.GetString("ProfileView_MarketsTradedTitle", resourceCulture);
            }
        }
        
        internal static string ProfileView_OnBoardingSubtitle {
            get {
                return ResourceManager.GetString("ProfileView_OnBoardingSubtitle", resourceCulture);
            }
        }
        
        internal static string ProfileView_OnBoardingTitle {
            get {
                return ResourceManager.GetString("ProfileView_OnBoardingTitle", resourceCulture);
            }
        }
        
        internal static string ProfileView_Open {
            get {
                return ResourceManager.GetString("ProfileView_Open", resourceCulture);
            }
        }
        
        internal static string ProfileView_Pending {
            get {
                return ResourceManager.GetString("ProfileView_Pending", resourceCulture);
            }
        }
        
        internal static string ProfileView_StatsInfoTitle {
            get {
                return ResourceManager.GetString("ProfileView_StatsInfoTitle", resourceCulture);
            }
        }
        
        internal static string ProfileView_StatsInfoUri {
            get {
                return ResourceManager.GetString("ProfileView_StatsInfoUri", resourceCulture);
            }
        }
    }
}
