namespace Obberio.UI.Core.Resx {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources_zh_Hans_HK {
        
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
        
        internal static string PaymentView_Balance {
            get {
                return ResourceManager.GetString("PaymentView_Balance", resourceCulture);
            }
        }
        
        internal static string PaymentView_DepositTitle {
            get {
                return ResourceManager.GetString("PaymentView_DepositTitle", resourceCulture);
            }
        }
        
        internal static string PaymentView_LinkInvalidLoginDescription {
            get {
                return ResourceManager.GetString("PaymentView_LinkInvalidLoginDescription", resourceCulture);
            }
        }
        
        internal static string PaymentView_LinkLoadCancel {
            get {
                return ResourceManager.GetString("PaymentView_LinkLoadCancel", resourceCulture);
            }
        }
        
        internal static string PaymentView_LinkLoadErrorDescription {
            get {
                return ResourceManager.GetString("PaymentView_LinkLoadErrorDescription", resourceCulture);
            }
        }
        
        internal static string PaymentView_LinkLoadErrorTitle {
            get {
                return ResourceManager.GetString("PaymentView_LinkLoadErrorTitle", resourceCulture);
            }
        }
        
        internal static string PaymentView_LinkLoadTitle {
            get {
                return ResourceManager.GetString("PaymentView_LinkLoadTitle", resourceCulture);
            }
        }
        
        internal static string PaymentView_Title {
            get {
                return ResourceManager.GetString("PaymentView_Title", resourceCulture);
            }
        }
        
        internal static string PaymentView_WithdrawTitle {
            get {
                return ResourceManager.GetString("PaymentView_WithdrawTitle", resourceCulture);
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
        
        internal static string ProfileChart_MinMaxHeadingMonth {
            get {
                return ResourceManager.GetString("ProfileChart_MinMaxHeadingMonth", resourceCulture);
            }
        }
        
        internal static string ProfileChart_MinMaxHeadingWeek {
            get {
                return ResourceManager.GetString("ProfileChart_MinMaxHeadingWeek", resourceCulture);
            }
        }
        
        internal static string ProfileChart_MinMaxHeadingYear {
            get {
                return ResourceManager.GetString("ProfileChart_MinMaxHeadingYear", resourceCulture);
            }
        }
        
        internal static string ProfileChart_PointsInfo {
            get {
                return ResourceManager.GetString("ProfileChart_PointsInfo", resourceCulture);
            }
        }
        
        internal static string ProfileChart_PointsUnit {
            get {
                return ResourceManager.GetString("ProfileChart_PointsUnit", resourceCulture);
            }
        }
        
        internal static string ProfileChart_StakesInfo {
            get {
                return ResourceManager.GetString("ProfileChart_StakesInfo", resourceCulture);
            }
        }
        
        internal static string ProfileChart_StakesTitle {
            get {
                return ResourceManager.GetString("ProfileChart_StakesTitle", resourceCulture);
            }
        }
        
        internal static string ProfileChart_TradesInfo {
            get {
                return ResourceManager.GetString("ProfileChart_TradesInfo", resourceCulture);
            }
        }
        
        internal static string ProfileChart_TradesUnit {
            get {
                return ResourceManager.GetString("ProfileChart_TradesUnit", resourceCulture);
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
        
        internal static string ProfileStats_Lowest {
            get {
                return ResourceManager.GetString("ProfileStats_Lowest", resourceCulture);
            }
        }
        
        internal static string ProfileStats_Max {
            get {
                return ResourceManager.GetString("ProfileStats_Max", resourceCulture);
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
        
        internal static string ProfileStats_PointsLabel {
            get {
                return ResourceManager.GetString("ProfileStats_PointsLabel", resourceCulture);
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
        
        internal static string ProfileView_AccountReturnHistoryTitle {
            get {
                return ResourceManager.GetString("ProfileView_AccountReturnHistoryTitle", resourceCulture);
            }
        }
        
        internal static string ProfileView_CopySetupPayment_Message {
            get {
                return ResourceManager.GetString("ProfileView_CopySetupPayment_Message", resourceCulture);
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
        
        internal static string ProfileView_Title_Copiers {
            get {
                return ResourceManager.GetString("ProfileView_Title_Copiers", resourceCulture);
            }
        }
        
        internal static string ProfileView_Title_Signals {
            get {
                return ResourceManager.GetString("ProfileView_Title_Signals", resourceCulture);
            }
        }
        
        internal static string ProgressIndicator_Authenticating {
            get {
                return ResourceManager.GetString("ProgressIndicator_Authenticating", resourceCulture);
            }
        }
        
        internal static string ProgressIndicator_Processing {
            get {
                return ResourceManager.GetString("ProgressIndicator_Processing", resourceCulture);
            }
        }
        
        internal static string PublicGroupsListView_SearchInstruction {
            get {
                return ResourceManager.GetString("PublicGroupsListView_SearchInstruction", resourceCulture);
            }
        }
        
        internal static string PublicGroupsListView_SplashCodeButton {
            get {
                return ResourceManager.GetString("PublicGroupsListView_SplashCodeButton", resourceCulture);
            }
        }
        
        internal static string PublicGroupsListView_SplashDescription {
            get {
                return ResourceManager.GetString("PublicGroupsListView_SplashDescription", resourceCulture);
            }
        }
        
        internal static string PublicGroupsListView_SplashOkButton {
            get {
                return ResourceManager.GetString("PublicGroupsListView_SplashOkButton", resourceCulture);
            }
        }
        
        internal static string PublicGroupsListView_SplashTitle {
            get {
                return ResourceManager.GetString("PublicGroupsListView_SplashTitle", resourceCulture);
            }
        }
        
        internal static string PublicGroupsListView_Title {
            get {
                return ResourceManager.GetString("PublicGroupsListView_Title", resourceCulture);
            }
        }
        
        internal static string PublicGroupsListViewModel_DiscoverSplashOkErrorBody {
            get {
                return ResourceManager.GetString("PublicGroupsListViewModel_DiscoverSplashOkErrorBody", resourceCulture);
            }
        }
        
        internal static string PublicGroupsListViewModel_DiscoverSplashOkErrorTitle {
            get {
                return ResourceManager.GetString("PublicGroupsListViewModel_DiscoverSplashOkErrorTitle", resourceCulture);
            }
        }
        
        internal static string PublicGroupsListViewModel_NoGroupsSelected {
            get {
                return ResourceManager.GetString("PublicGroupsListViewModel_NoGroupsSelected", resourceCulture);
            }
        }
        
        internal static string PublishToGroupView_Button {
            get {
                return ResourceManager.GetString("PublishToGroupView_Button", resourceCulture);
            }
        }
        
        internal static string PublishToGroupView_Error_Body {
            get {
                return ResourceManager.GetString("PublishToGroupView_Error_Body", resourceCulture);
            }
        }
        
        internal static string PublishToGroupView_Error_NotAllowedToPublish {
            get {
                return ResourceManager.GetString("PublishToGroupView_Error_NotAllowedToPublish", resourceCulture);
            }
        }
        
        internal static string PublishToGroupView_Error_NotAllowedToPublish_Title {
            get {
                return ResourceManager.GetString("PublishToGroupView_Error_NotAllowedToPublish_Title", resourceCulture);
            }
        }
        
        internal static string PublishToGroupView_Error_Title {
            get {
                return ResourceManager.GetString("PublishToGroupView_Error_Title", resourceCulture);
            }
        }
        
        internal static string PublishToGroupView_NoGroupsSelected_Title {
            get {
                return ResourceManager.GetString("PublishToGroupView_NoGroupsSelected_Title", resourceCulture);
            }
        }
        
        internal static string PublishToGroupView_Title {
            get {
                return ResourceManager.GetString("PublishToGroupView_Title", resourceCulture);
            }
        }
        
        internal static string pubsub_description {
            get {
                return ResourceManager.GetString("pubsub#description", resourceCulture);
            }
        }
        
        internal static string pubsub_title {
            get {
                return ResourceManager.GetString("pubsub#title", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Button_Label {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Button_Label", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q0_Heading {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q0_Heading", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q1_A1 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q1_A1", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q1_A2 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q1_A2", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q1_A3 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q1_A3", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q1_A4 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q1_A4", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q1_A5 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q1_A5", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q1_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q1_Q", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q2_A1 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q2_A1", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q2_A2 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q2_A2", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q2_A3 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q2_A3", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q2_A4 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q2_A4", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q2_A5 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q2_A5", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q2_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q2_Q", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q3_A1 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q3_A1", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q3_A2 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q3_A2", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q3_A3 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q3_A3", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q3_A4 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q3_A4", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q3_A5 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q3_A5", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q3_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q3_Q", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q4_A1 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q4_A1", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q4_A2 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q4_A2", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q4_A3 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q4_A3", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q4_A4 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q4_A4", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q4_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q4_Q", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q5_A1 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q5_A1", resourceCulture);
            }
        }
    }
}
