namespace Obberio.UI.Core.Resx {
    internal partial class Resources_vi {
        
        internal static string BrokerView_RiskWarning_CFD {
            get {
                return ResourceManager.GetString("BrokerView_RiskWarning_CFD", resourceCulture);
            }
        }
        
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
        
        internal static string AccountProfileView_AlertCancel {
            get {
                return ResourceManager.GetString("AccountProfileView_AlertCancel", resourceCulture);
            }
        }
        
        internal static string UserDetailsView_Password {
            get {
                return ResourceManager.GetString("UserDetailsView_Password", resourceCulture);
            }
        }
        
        internal static string ApplicationCompleteView_Header {
            get {
                return ResourceManager.GetString("ApplicationCompleteView_Header", resourceCulture);
            }
        }
        
        internal static string ApplicationCompleteView_ParagraphOne {
            get {
                return ResourceManager.GetString("ApplicationCompleteView_ParagraphOne", resourceCulture);
            }
        }
        
        internal static string ApplicationCompleteView_ActivateLiveAccountSpan {
            get {
                return ResourceManager.GetString("ApplicationCompleteView_ActivateLiveAccountSpan", resourceCulture);
            }
        }
        
        internal static string MatchMarketsListView_SuggestedHeader {
            get {
                return ResourceManager.GetString("MatchMarketsListView_SuggestedHeader", resourceCulture);
            }
        }
        
        internal static string MatchMarketsListView_SuggestedBody {
            get {
                return ResourceManager.GetString("MatchMarketsListView_SuggestedBody", resourceCulture);
            }
        }
        
        internal static string MatchMarketsListView_NotFoundHeader {
            get {
                return ResourceManager.GetString("MatchMarketsListView_NotFoundHeader", resourceCulture);
            }
        }
        
        internal static string MatchMarketsListView_NotFoundBody {
            get {
                return ResourceManager.GetString("MatchMarketsListView_NotFoundBody", resourceCulture);
            }
        }
        
        internal static string ExecutionProvider_CityIndex {
            get {
                return ResourceManager.GetString("ExecutionProvider_CityIndex", resourceCulture);
            }
        }
        
        internal static string ExecutionProvider_InterTrader {
            get {
                return ResourceManager.GetString("ExecutionProvider_InterTrader", resourceCulture);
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
        
        internal static string SignupApplicationHasError_Heading {
            get {
                return ResourceManager.GetString("SignupApplicationHasError_Heading", resourceCulture);
            }
        }
        
        internal static string SignupApplicationHasError_Message {
            get {
                return ResourceManager.GetString("SignupApplicationHasError_Message", resourceCulture);
            }
        }
        
        internal static string WalletTopUpSuccessAlert_Title {
            get {
                return ResourceManager.GetString("WalletTopUpSuccessAlert_Title", resourceCulture);
            }
        }
        
        internal static string WalletTopUpSuccessAlert_Ok {
            get {
                return ResourceManager.GetString("WalletTopUpSuccessAlert_Ok", resourceCulture);
            }
        }
        
        internal static string InvalidExecutionCredentials_Title {
            get {
                return ResourceManager.GetString("InvalidExecutionCredentials_Title", resourceCulture);
            }
        }
        
        internal static string LoginFailedException_Title {
            get {
                return ResourceManager.GetString("LoginFailedException_Title", resourceCulture);
            }
        }
        
        internal static string LoginFailedException_Description {
            get {
                return ResourceManager.GetString("LoginFailedException_Description", resourceCulture);
            }
        }
        
        internal static string OnBoardingTagsView_Title {
            get {
                return ResourceManager.GetString("OnBoardingTagsView_Title", resourceCulture);
            }
        }
        
        internal static string OnBoardingTagsView_Subtitle {
            get {
                return ResourceManager.GetString("OnBoardingTagsView_Subtitle", resourceCulture);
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
        
        internal static string OnBoardingTags_Beginner {
            get {
                return ResourceManager.GetString("OnBoardingTags_Beginner", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_Intermediate {
            get {
                return ResourceManager.GetString("OnBoardingTags_Intermediate", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_Expert {
            get {
                return ResourceManager.GetString("OnBoardingTags_Expert", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_Mentor {
            get {
                return ResourceManager.GetString("OnBoardingTags_Mentor", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_Forex {
            get {
                return ResourceManager.GetString("OnBoardingTags_Forex", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_Indices {
            get {
                return ResourceManager.GetString("OnBoardingTags_Indices", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_Commodities {
            get {
                return ResourceManager.GetString("OnBoardingTags_Commodities", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_Equities {
            get {
                return ResourceManager.GetString("OnBoardingTags_Equities", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_Bonds {
            get {
                return ResourceManager.GetString("OnBoardingTags_Bonds", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_Cryptocurrency {
            get {
                return ResourceManager.GetString("OnBoardingTags_Cryptocurrency", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_MarketsNotSure {
            get {
                return ResourceManager.GetString("OnBoardingTags_MarketsNotSure", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_LongTerm {
            get {
                return ResourceManager.GetString("OnBoardingTags_LongTerm", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_MediumTerm {
            get {
                return ResourceManager.GetString("OnBoardingTags_MediumTerm", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_ShortTerm {
            get {
                return ResourceManager.GetString("OnBoardingTags_ShortTerm", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_TradeDurationNotSure {
            get {
                return ResourceManager.GetString("OnBoardingTags_TradeDurationNotSure", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_LearnToTrade {
            get {
                return ResourceManager.GetString("OnBoardingTags_LearnToTrade", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_CopyExperts {
            get {
                return ResourceManager.GetString("OnBoardingTags_CopyExperts", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_TradeWithFriends {
            get {
                return ResourceManager.GetString("OnBoardingTags_TradeWithFriends", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_MeetOtherTraders {
            get {
                return ResourceManager.GetString("OnBoardingTags_MeetOtherTraders", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_FindGreatTrades {
            get {
                return ResourceManager.GetString("OnBoardingTags_FindGreatTrades", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_MonetiseMySignals {
            get {
                return ResourceManager.GetString("OnBoardingTags_MonetiseMySignals", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_AnalysePerformance {
            get {
                return ResourceManager.GetString("OnBoardingTags_AnalysePerformance", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_CompareMyselfToOthers {
            get {
                return ResourceManager.GetString("OnBoardingTags_CompareMyselfToOthers", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_TradingExperienceHeader {
            get {
                return ResourceManager.GetString("OnBoardingTags_TradingExperienceHeader", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_MarketsHeader {
            get {
                return ResourceManager.GetString("OnBoardingTags_MarketsHeader", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_TradeDurationHeader {
            get {
                return ResourceManager.GetString("OnBoardingTags_TradeDurationHeader", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_GoalsHeader {
            get {
                return ResourceManager.GetString("OnBoardingTags_GoalsHeader", resourceCulture);
            }
        }
        
        internal static string NonExpiringMarket {
            get {
                return ResourceManager.GetString("NonExpiringMarket", resourceCulture);
            }
        }
        
        internal static string Comments_CouldNotPostComment {
            get {
                return ResourceManager.GetString("Comments_CouldNotPostComment", resourceCulture);
            }
        }
        
        internal static string MarketTradeVM_PriceNotLoaded {
            get {
                return ResourceManager.GetString("MarketTradeVM_PriceNotLoaded", resourceCulture);
            }
        }
        
        internal static string MarketTradeVM_PriceNotLoadedDetail {
            get {
                return ResourceManager.GetString("MarketTradeVM_PriceNotLoadedDetail", resourceCulture);
            }
        }
        
        internal static string MarketTradeVM_MarketClosed {
            get {
                return ResourceManager.GetString("MarketTradeVM_MarketClosed", resourceCulture);
            }
        }
        
        internal static string MarketTradeVM_MarketClosedDetail {
            get {
                return ResourceManager.GetString("MarketTradeVM_MarketClosedDetail", resourceCulture);
            }
        }
        
        internal static string MarketTradeVM_MissingQuantity {
            get {
                return ResourceManager.GetString("MarketTradeVM_MissingQuantity", resourceCulture);
            }
        }
        
        internal static string MarketTradeVM_SetQuantity {
            get {
                return ResourceManager.GetString("MarketTradeVM_SetQuantity", resourceCulture);
            }
        }
        
        internal static string MarketTradeVM_InvalidStop {
            get {
                return ResourceManager.GetString("MarketTradeVM_InvalidStop", resourceCulture);
            }
        }
        
        internal static string MarketTradeVM_SetStop {
            get {
                return ResourceManager.GetString("MarketTradeVM_SetStop", resourceCulture);
            }
        }
        
        internal static string MarketTradeVM_InvalidLimit {
            get {
                return ResourceManager.GetString("MarketTradeVM_InvalidLimit", resourceCulture);
            }
        }
        
        internal static string MarketTradeVM_SetLimit {
            get {
                return ResourceManager.GetString("MarketTradeVM_SetLimit", resourceCulture);
            }
        }
        
        internal static string MarketTradeVM_UnableToOpenTrade {
            get {
                return ResourceManager.GetString("MarketTradeVM_UnableToOpenTrade", resourceCulture);
            }
        }
        
        internal static string MarketTradeVM_MissingOrderPrice {
            get {
                return ResourceManager.GetString("MarketTradeVM_MissingOrderPrice", resourceCulture);
            }
        }
        
        internal static string MarketTradeVM_SetOrderPrice {
            get {
                return ResourceManager.GetString("MarketTradeVM_SetOrderPrice", resourceCulture);
            }
        }
        
        internal static string UnableToLoadOrder_Title {
            get {
                return ResourceManager.GetString("UnableToLoadOrder_Title", resourceCulture);
            }
        }
        
        internal static string UnableToLoadOrder_Detail {
            get {
                return ResourceManager.GetString("UnableToLoadOrder_Detail", resourceCulture);
            }
        }
        
        internal static string InvalidTriggerPrice_Title {
            get {
                return ResourceManager.GetString("InvalidTriggerPrice_Title", resourceCulture);
            }
        }
        
        internal static string InvalidTriggerPrice_Detail {
            get {
                return ResourceManager.GetString("InvalidTriggerPrice_Detail", resourceCulture);
            }
        }
        
        internal static string UnableToUpdateTrade_Title {
            get {
                return ResourceManager.GetString("UnableToUpdateTrade_Title", resourceCulture);
            }
        }
        
        internal static string UnableToUpdateTrade_Detail {
            get {
                return ResourceManager.GetString("UnableToUpdateTrade_Detail", resourceCulture);
            }
        }
        
        internal static string UnableToUpdatePosition_Detail {
            get {
                return ResourceManager.GetString("UnableToUpdatePosition_Detail", resourceCulture);
            }
        }
        
        internal static string UnableToLoadPosition_Title {
            get {
                return ResourceManager.GetString("UnableToLoadPosition_Title", resourceCulture);
            }
        }
        
        internal static string UnableToLoadPosition_Detail {
            get {
                return ResourceManager.GetString("UnableToLoadPosition_Detail", resourceCulture);
            }
        }
        
        internal static string TradeDirectionNotSelected_Title {
            get {
                return ResourceManager.GetString("TradeDirectionNotSelected_Title", resourceCulture);
            }
        }
        
        internal static string TradeDirectionNotSelected_Detail {
            get {
                return ResourceManager.GetString("TradeDirectionNotSelected_Detail", resourceCulture);
            }
        }
        
        internal static string Information_Title {
            get {
                return ResourceManager.GetString("Information_Title", resourceCulture);
            }
        }
        
        internal static string StakeSizeCannotBeNegative {
            get {
                return ResourceManager.GetString("StakeSizeCannotBeNegative", resourceCulture);
            }
        }
        
        internal static string StakeSizeLessThanMin {
            get {
                return ResourceManager.GetString("StakeSizeLessThanMin", resourceCulture);
            }
        }
        
        internal static string StakeSizeGreaterThanMax {
            get {
                return ResourceManager.GetString("StakeSizeGreaterThanMax", resourceCulture);
            }
        }
        
        internal static string EnterStakeSize {
            get {
                return ResourceManager.GetString("EnterStakeSize", resourceCulture);
            }
        }
        
        internal static string AutoLoginPrompt_Title {
            get {
                return ResourceManager.GetString("AutoLoginPrompt_Title", resourceCulture);
            }
        }
        
        internal static string AutoLoginPrompt_Enable {
            get {
                return ResourceManager.GetString("AutoLoginPrompt_Enable", resourceCulture);
            }
        }
        
        internal static string UnableToSendCode_Title {
            get {
                return ResourceManager.GetString("UnableToSendCode_Title", resourceCulture);
            }
        }
        
        internal static string UnableToSendCode_Message {
            get {
                return ResourceManager.GetString("UnableToSendCode_Message", resourceCulture);
            }
        }
        
        internal static string MarketTradeViewModel_AddComment {
            get {
                return ResourceManager.GetString("MarketTradeViewModel_AddComment", resourceCulture);
            }
        }
        
        internal static string OrderValidation_OrderValidationTitle {
            get {
                return ResourceManager.GetString("OrderValidation_OrderValidationTitle", resourceCulture);
            }
        }
        
        internal static string OrderValidation_MissingTriggerPrice {
            get {
                return ResourceManager.GetString("OrderValidation_MissingTriggerPrice", resourceCulture);
            }
        }
        
        internal static string OrderValidation_MissingOrderType {
            get {
                return ResourceManager.GetString("OrderValidation_MissingOrderType", resourceCulture);
            }
        }
        
        internal static string OrderValidation_InvalidBuyStopTriggerPrice {
            get {
                return ResourceManager.GetString("OrderValidation_InvalidBuyStopTriggerPrice", resourceCulture);
            }
        }
        
        internal static string OrderValidation_InvalidBuyLimitTriggerPrice {
            get {
                return ResourceManager.GetString("OrderValidation_InvalidBuyLimitTriggerPrice", resourceCulture);
            }
        }
        
        internal static string OrderValidation_InvalidSellStopTriggerPrice {
            get {
                return ResourceManager.GetString("OrderValidation_InvalidSellStopTriggerPrice", resourceCulture);
            }
        }
        
        internal static string OrderValidation_InvalidSellLimitTriggerPrice {
            get {
                return ResourceManager.GetString("OrderValidation_InvalidSellLimitTriggerPrice", resourceCulture);
            }
        }
        
        internal static string SettingsView_NotificationSettings_Title {
            get {
                return ResourceManager.GetString("SettingsView_NotificationSettings_Title", resourceCulture);
            }
        }
        
        internal static string SettingsView_NotificationSettings_FollowersTrades {
            get {
                return ResourceManager.GetString("SettingsView_NotificationSettings_FollowersTrades", resourceCulture);
            }
        }
        
        internal static string SettingsView_NotificationSettings_YourTrades {
            get {
                return ResourceManager.GetString("SettingsView_NotificationSettings_YourTrades", resourceCulture);
            }
        }
        
        internal static string SettingsView_NotificationSettings_GroupMessages {
            get {
                return ResourceManager.GetString("SettingsView_NotificationSettings_GroupMessages", resourceCulture);
            }
        }
        
        internal static string SettingsView_NotificationSettings_Comments {
            get {
                return ResourceManager.GetString("SettingsView_NotificationSettings_Comments", resourceCulture);
            }
        }
        
        internal static string SettingsView_NotificationSettings_UnableToSaveMessage {
            get {
                return ResourceManager.GetString("SettingsView_NotificationSettings_UnableToSaveMessage", resourceCulture);
            }
        }
        
        internal static string ProfileHistoryView_Title {
            get {
                return ResourceManager.GetString("ProfileHistoryView_Title", resourceCulture);
            }
        }
        
        internal static string ProfileHistoryView_Mentor {
            get {
                return ResourceManager.GetString("ProfileHistoryView_Mentor", resourceCulture);
            }
        }
        
        internal static string ProfileHistoryView_Description {
            get {
                return ResourceManager.GetString("ProfileHistoryView_Description", resourceCulture);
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
        
        internal static string ProfileHistoryView_ClosedTitle {
            get {
                return ResourceManager.GetString("ProfileHistoryView_ClosedTitle", resourceCulture);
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
        
        internal static string ProfileHistoryView_NoClosedTrades {
            get {
                return ResourceManager.GetString("ProfileHistoryView_NoClosedTrades", resourceCulture);
            }
        }
        
        internal static string StripeWebsite {
            get {
                return ResourceManager.GetString("StripeWebsite", resourceCulture);
            }
        }
        
        internal static string BrokerView_Bahamas {
            get {
                return ResourceManager.GetString("BrokerView_Bahamas", resourceCulture);
            }
        }
        
        internal static string BrokerView_UK {
            get {
                return ResourceManager.GetString("BrokerView_UK", resourceCulture);
            }
        }
        
        internal static string BrokerView_Server1 {
            get {
                return ResourceManager.GetString("BrokerView_Server1", resourceCulture);
            }
        }
        
        internal static string BrokerView_Server2 {
            get {
                return ResourceManager.GetString("BrokerView_Server2", resourceCulture);
            }
        }
        
        internal static string AppVersion {
            get {
                return ResourceManager.GetString("AppVersion", resourceCulture);
            }
        }
        
        internal static string AppBuild {
            get {
                return ResourceManager.GetString("AppBuild", resourceCulture);
            }
        }
        
        internal static string TermsView_ManagedBy {
            get {
                return ResourceManager.GetString("TermsView_ManagedBy", resourceCulture);
            }
        }
        
        internal static string TermsView_Policy_PrivacyPolicy {
            get {
                return ResourceManager.GetString("TermsView_Policy_PrivacyPolicy", resourceCulture);
            }
        }
        
        internal static string TermsView_Policy_AgreeTerms {
            get {
                return ResourceManager.GetString("TermsView_Policy_AgreeTerms", resourceCulture);
            }
        }
        
        internal static string TermsView_Policy_TermsConditions {
            get {
                return ResourceManager.GetString("TermsView_Policy_TermsConditions", resourceCulture);
            }
        }
        
        internal static string TermsView_AgreeAndContinue {
            get {
                return ResourceManager.GetString("TermsView_AgreeAndContinue", resourceCulture);
            }
        }
        
        internal static string NullValueString {
            get {
                return ResourceManager.GetString("NullValueString", resourceCulture);
            }
        }
        
        internal static string Broker_WhiteLabelReference {
            get {
                return ResourceManager.GetString("Broker_WhiteLabelReference", resourceCulture);
            }
        }
        
        internal static string AccountProfileViewModel_NoExecutionAccountLinked_Heading {
            get {
                return ResourceManager.GetString("AccountProfileViewModel_NoExecutionAccountLinked_Heading", resourceCulture);
            }
        }
        
        internal static string AccountProfileViewModel_NoExecutionAccountLinked_Message {
            get {
                return ResourceManager.GetString("AccountProfileViewModel_NoExecutionAccountLinked_Message", resourceCulture);
            }
        }
        
        internal static string AccountProfileViewModel_UnableToGetLinkedExecutionAccountDetails_Message {
            get {
                return ResourceManager.GetString("AccountProfileViewModel_UnableToGetLinkedExecutionAccountDetails_Message", resourceCulture);
            }
        }
        
        internal static string BetfairOAuthLinked_Alert_Title {
            get {
                return ResourceManager.GetString("BetfairOAuthLinked_Alert_Title", resourceCulture);
            }
        }
        
        internal static string BetfairOAuthLinked_Alert_Description {
            get {
                return ResourceManager.GetString("BetfairOAuthLinked_Alert_Description", resourceCulture);
            }
        }
        
        internal static string Pound_Sign {
            get {
                return ResourceManager.GetString("Pound_Sign", resourceCulture);
            }
        }
        
        internal static string MarketTradeView_PrimaryTradeBtn {
            get {
                return ResourceManager.GetString("MarketTradeView_PrimaryTradeBtn", resourceCulture);
            }
        }
        
        internal static string EditOrderView_PrimaryTradeBtn {
            get {
                return ResourceManager.GetString("EditOrderView_PrimaryTradeBtn", resourceCulture);
            }
        }
        
        internal static string EditTradeView_PrimaryTradeBtn {
            get {
                return ResourceManager.GetString("EditTradeView_PrimaryTradeBtn", resourceCulture);
            }
        }
        
        internal static string AppInviteText {
            get {
                return ResourceManager.GetString("AppInviteText", resourceCulture);
            }
        }
        
        internal static string GroupInviteText {
            get {
                return ResourceManager.GetString("GroupInviteText", resourceCulture);
            }
        }
        
        internal static string AccountProfileView_LegalsButton {
            get {
                return ResourceManager.GetString("AccountProfileView_LegalsButton", resourceCulture);
            }
        }
        
        internal static string LegalsView_Title {
            get {
                return ResourceManager.GetString("LegalsView_Title", resourceCulture);
            }
        }
        
        internal static string LegalsView_PrivacyPolicy {
            get {
                return ResourceManager.GetString("LegalsView_PrivacyPolicy", resourceCulture);
            }
        }
        
        internal static string LegalsView_TermsAndConditions {
            get {
                return ResourceManager.GetString("LegalsView_TermsAndConditions", resourceCulture);
            }
        }
        
        internal static string LegalsView_RiskWarning {
            get {
                return ResourceManager.GetString("LegalsView_RiskWarning", resourceCulture);
            }
        }
        
        internal static string LegalsView_ConflictOfInterest {
            get {
                return ResourceManager.GetString("LegalsView_ConflictOfInterest", resourceCulture);
            }
        }
        
        internal static string LegalsView_ComplaintsPolicy {
            get {
                return ResourceManager.GetString("LegalsView_ComplaintsPolicy", resourceCulture);
            }
        }
        
        internal static string LegalsView_OrdersAndBestExecutionPolicy {
            get {
                return ResourceManager.GetString("LegalsView_OrdersAndBestExecutionPolicy", resourceCulture);
            }
        }
        
        internal static string LegalsView_PrivacyPolicy_WhiteLabelUri {
            get {
                return ResourceManager.GetString("LegalsView_PrivacyPolicy_WhiteLabelUri", resourceCulture);
            }
        }
        
        internal static string LegalsView_TermsAndConditions_WhiteLabelUri {
            get {
                return ResourceManager.GetString("LegalsView_TermsAndConditions_WhiteLabelUri", resourceCulture);
            }
        }
        
        internal static string LegalsView_RiskWarning_WhiteLabelUri {
            get {
                return ResourceManager.GetString("LegalsView_RiskWarning_WhiteLabelUri", resourceCulture);
            }
        }
        
        internal static string LegalsView_ConflictOfInterest_WhiteLabelUri {
            get {
                return ResourceManager.GetString("LegalsView_ConflictOfInterest_WhiteLabelUri", resourceCulture);
            }
        }
        
        internal static string LegalsView_ComplaintsPolicy_WhiteLabelUri {
            get {
                return ResourceManager.GetString("LegalsView_ComplaintsPolicy_WhiteLabelUri", resourceCulture);
            }
        }
        
        internal static string LegalsView_OrdersAndBestExecutionPolicy_WhiteLabelUri {
            get {
                return ResourceManager.GetString("LegalsView_OrdersAndBestExecutionPolicy_WhiteLabelUri", resourceCulture);
            }
        }
        
        internal static string Broker_Profitability {
            get {
                return ResourceManager.GetString("Broker_Profitability", resourceCulture);
            }
        }
        
        internal static string MarketProperty_IsMarket24H {
            get {
                return ResourceManager.GetString("MarketProperty_IsMarket24H", resourceCulture);
            }
        }
        
        internal static string MarketProperty_MarketType {
            get {
                return ResourceManager.GetString("MarketProperty_MarketType", resourceCulture);
            }
        }
        
        internal static string MarketProperty_StartTrading {
            get {
                return ResourceManager.GetString("MarketProperty_StartTrading", resourceCulture);
            }
        }
        
        internal static string MarketProperty_EndTrading {
            get {
                return ResourceManager.GetString("MarketProperty_EndTrading", resourceCulture);
            }
        }
        
        internal static string MarketProperty_MinQuantity {
            get {
                return ResourceManager.GetString("MarketProperty_MinQuantity", resourceCulture);
            }
        }
        
        internal static string MarketProperty_MaxQuantity {
            get {
                return ResourceManager.GetString("MarketProperty_MaxQuantity", resourceCulture);
            }
        }
        
        internal static string MarketProperty_CurrencyCode {
            get {
                return ResourceManager.GetString("MarketProperty_CurrencyCode", resourceCulture);
            }
        }
        
        internal static string MarketProperty_BetPer {
            get {
                return ResourceManager.GetString("MarketProperty_BetPer", resourceCulture);
            }
        }
        
        internal static string MarketProperty_Qcf {
            get {
                return ResourceManager.GetString("MarketProperty_Qcf", resourceCulture);
            }
        }
        
        internal static string MarketProperty_Digits {
            get {
                return ResourceManager.GetString("MarketProperty_Digits", resourceCulture);
            }
        }
        
        internal static string MarketProperty_DecimalPlaces {
            get {
                return ResourceManager.GetString("MarketProperty_DecimalPlaces", resourceCulture);
            }
        }
        
        internal static string MarketProperty_IsAllowedToTrade {
            get {
                return ResourceManager.GetString("MarketProperty_IsAllowedToTrade", resourceCulture);
            }
        }
        
        internal static string MarketProperty_Spread {
            get {
                return ResourceManager.GetString("MarketProperty_Spread", resourceCulture);
            }
        }
        
        internal static string MarketProperty_StopsLevel {
            get {
                return ResourceManager.GetString("MarketProperty_StopsLevel", resourceCulture);
            }
        }
        
        internal static string MarketProperty_ContractSize {
            get {
                return ResourceManager.GetString("MarketProperty_ContractSize", resourceCulture);
            }
        }
        
        internal static string MarketProperty_ProfitCalculation {
            get {
                return ResourceManager.GetString("MarketProperty_ProfitCalculation", resourceCulture);
            }
        }
        
        internal static string MarketProperty_TickValue {
            get {
                return ResourceManager.GetString("MarketProperty_TickValue", resourceCulture);
            }
        }
        
        internal static string MarketProperty_TickSize {
            get {
                return ResourceManager.GetString("MarketProperty_TickSize", resourceCulture);
            }
        }
        
        internal static string MarketProperty_MarginCalculation {
            get {
                return ResourceManager.GetString("MarketProperty_MarginCalculation", resourceCulture);
            }
        }
        
        internal static string MarketProperty_MarginHedge {
            get {
                return ResourceManager.GetString("MarketProperty_MarginHedge", resourceCulture);
            }
        }
        
        internal static string MarketProperty_PendingsGTC {
            get {
                return ResourceManager.GetString("MarketProperty_PendingsGTC", resourceCulture);
            }
        }
        
        internal static string MarketProperty_SwapType {
            get {
                return ResourceManager.GetString("MarketProperty_SwapType", resourceCulture);
            }
        }
        
        internal static string MarketProperty_SwapLong {
            get {
                return ResourceManager.GetString("MarketProperty_SwapLong", resourceCulture);
            }
        }
        
        internal static string MarketProperty_SwapShort {
            get {
                return ResourceManager.GetString("MarketProperty_SwapShort", resourceCulture);
            }
        }
        
        internal static string MarketProperty_Value_True {
            get {
                return ResourceManager.GetString("MarketProperty_Value_True", resourceCulture);
            }
        }
        
        internal static string MarketProperty_Value_False {
            get {
                return ResourceManager.GetString("MarketProperty_Value_False", resourceCulture);
            }
        }
        
        internal static string MarketProperty_Value_Percentage {
            get {
                return ResourceManager.GetString("MarketProperty_Value_Percentage", resourceCulture);
            }
        }
        
        internal static string MarketProperty_Value_Floating {
            get {
                return ResourceManager.GetString("MarketProperty_Value_Floating", resourceCulture);
            }
        }
    }
}
