namespace Obberio.UI.Core.Resx {
    public partial class Resources {
        
        public static string TradeActionButton_ClosedTradeProfitText {
            get {
                return ResourceManager.GetString("TradeActionButton_ClosedTradeProfitText", resourceCulture);
            }
        }
        
        public static string TradeActionButton_ClosedTradeLossText {
            get {
                return ResourceManager.GetString("TradeActionButton_ClosedTradeLossText", resourceCulture);
            }
        }
        
        public static string TradeActionButton_ClosedTradeEvenText {
            get {
                return ResourceManager.GetString("TradeActionButton_ClosedTradeEvenText", resourceCulture);
            }
        }
        
        public static string TradeActionButton_ClosedTradeCancelledOrderText {
            get {
                return ResourceManager.GetString("TradeActionButton_ClosedTradeCancelledOrderText", resourceCulture);
            }
        }
        
        public static string TradeActionButton_ClosedTradeText {
            get {
                return ResourceManager.GetString("TradeActionButton_ClosedTradeText", resourceCulture);
            }
        }
        
        public static string PositionView_You {
            get {
                return ResourceManager.GetString("PositionView_You", resourceCulture);
            }
        }
        
        public static string Aggregate_CountStringFormat {
            get {
                return ResourceManager.GetString("Aggregate_CountStringFormat", resourceCulture);
            }
        }
        
        public static string ShareTrade_Caption {
            get {
                return ResourceManager.GetString("ShareTrade_Caption", resourceCulture);
            }
        }
        
        public static string ShareOrder_Caption {
            get {
                return ResourceManager.GetString("ShareOrder_Caption", resourceCulture);
            }
        }
        
        public static string Share_PrimaryAction {
            get {
                return ResourceManager.GetString("Share_PrimaryAction", resourceCulture);
            }
        }
        
        public static string Share_CopyAction {
            get {
                return ResourceManager.GetString("Share_CopyAction", resourceCulture);
            }
        }
        
        public static string Share_Title {
            get {
                return ResourceManager.GetString("Share_Title", resourceCulture);
            }
        }
        
        public static string AlertMessage_Share {
            get {
                return ResourceManager.GetString("AlertMessage_Share", resourceCulture);
            }
        }
        
        public static string Share_LinkMessage {
            get {
                return ResourceManager.GetString("Share_LinkMessage", resourceCulture);
            }
        }
        
        public static string WelcomeView_CreateAccountLabel {
            get {
                return ResourceManager.GetString("WelcomeView_CreateAccountLabel", resourceCulture);
            }
        }
        
        public static string BrokerView_Title {
            get {
                return ResourceManager.GetString("BrokerView_Title", resourceCulture);
            }
        }
        
        public static string BrokerView_PickerTitle {
            get {
                return ResourceManager.GetString("BrokerView_PickerTitle", resourceCulture);
            }
        }
        
        public static string BrokerView_SupportText {
            get {
                return ResourceManager.GetString("BrokerView_SupportText", resourceCulture);
            }
        }
        
        public static string BrokerView_UseDemoAccount {
            get {
                return ResourceManager.GetString("BrokerView_UseDemoAccount", resourceCulture);
            }
        }
        
        public static string BrokerView_DemoAccountActivateTitle {
            get {
                return ResourceManager.GetString("BrokerView_DemoAccountActivateTitle", resourceCulture);
            }
        }
        
        public static string BrokerView_DemoAccountMessage {
            get {
                return ResourceManager.GetString("BrokerView_DemoAccountMessage", resourceCulture);
            }
        }
        
        public static string BrokerView_DemoAccountSuccess {
            get {
                return ResourceManager.GetString("BrokerView_DemoAccountSuccess", resourceCulture);
            }
        }
        
        public static string BrokerLoginView_NoAccount {
            get {
                return ResourceManager.GetString("BrokerLoginView_NoAccount", resourceCulture);
            }
        }
        
        public static string BrokerLoginView_CreateAccount {
            get {
                return ResourceManager.GetString("BrokerLoginView_CreateAccount", resourceCulture);
            }
        }
        
        public static string TradeItemView_BrokerRequiredTitle {
            get {
                return ResourceManager.GetString("TradeItemView_BrokerRequiredTitle", resourceCulture);
            }
        }
        
        public static string TradeItemView_BrokerSignUp {
            get {
                return ResourceManager.GetString("TradeItemView_BrokerSignUp", resourceCulture);
            }
        }
        
        public static string TradeItemView_BrokerLink {
            get {
                return ResourceManager.GetString("TradeItemView_BrokerLink", resourceCulture);
            }
        }
        
        public static string TradeItemView_AlertCancel {
            get {
                return ResourceManager.GetString("TradeItemView_AlertCancel", resourceCulture);
            }
        }
        
        public static string BrokerView_RiskWarning_CFD {
            get {
                return ResourceManager.GetString("BrokerView_RiskWarning_CFD", resourceCulture);
            }
        }
        
        public static string BrokerViewModel_ErrorLoadingBroker_Heading {
            get {
                return ResourceManager.GetString("BrokerViewModel_ErrorLoadingBroker_Heading", resourceCulture);
            }
        }
        
        public static string BrokerViewModel_ErrorLoadingBroker_Message {
            get {
                return ResourceManager.GetString("BrokerViewModel_ErrorLoadingBroker_Message", resourceCulture);
            }
        }
        
        public static string ActivateLiveAccount_Header {
            get {
                return ResourceManager.GetString("ActivateLiveAccount_Header", resourceCulture);
            }
        }
        
        public static string ActivateLiveAccount_Prompt {
            get {
                return ResourceManager.GetString("ActivateLiveAccount_Prompt", resourceCulture);
            }
        }
        
        public static string ActivateLiveAccount_Message {
            get {
                return ResourceManager.GetString("ActivateLiveAccount_Message", resourceCulture);
            }
        }
        
        public static string BrokerLogin_Header {
            get {
                return ResourceManager.GetString("BrokerLogin_Header", resourceCulture);
            }
        }
        
        public static string AccountProfileView_LinkAccount {
            get {
                return ResourceManager.GetString("AccountProfileView_LinkAccount", resourceCulture);
            }
        }
        
        public static string AccountProfileView_TopUp {
            get {
                return ResourceManager.GetString("AccountProfileView_TopUp", resourceCulture);
            }
        }
        
        public static string AccountProfileView_BrokerRequiredTitle {
            get {
                return ResourceManager.GetString("AccountProfileView_BrokerRequiredTitle", resourceCulture);
            }
        }
        
        public static string AccountProfileView_BrokerSignUp {
            get {
                return ResourceManager.GetString("AccountProfileView_BrokerSignUp", resourceCulture);
            }
        }
        
        public static string AccountProfileView_BrokerLink {
            get {
                return ResourceManager.GetString("AccountProfileView_BrokerLink", resourceCulture);
            }
        }
        
        public static string AccountProfileView_AlertCancel {
            get {
                return ResourceManager.GetString("AccountProfileView_AlertCancel", resourceCulture);
            }
        }
        
        public static string UserDetailsView_Password {
            get {
                return ResourceManager.GetString("UserDetailsView_Password", resourceCulture);
            }
        }
        
        public static string ApplicationCompleteView_Header {
            get {
                return ResourceManager.GetString("ApplicationCompleteView_Header", resourceCulture);
            }
        }
        
        public static string ApplicationCompleteView_ParagraphOne {
            get {
                return ResourceManager.GetString("ApplicationCompleteView_ParagraphOne", resourceCulture);
            }
        }
        
        public static string ApplicationCompleteView_ParagraphTwo {
            get {
                return ResourceManager.GetString("ApplicationCompleteView_ParagraphTwo", resourceCulture);
            }
        }
        
        public static string ApplicationCompleteView_ActivateLiveAccountSpan {
            get {
                return ResourceManager.GetString("ApplicationCompleteView_ActivateLiveAccountSpan", resourceCulture);
            }
        }
        
        public static string ApplicationCompleteView_ParagraphThree {
            get {
                return ResourceManager.GetString("ApplicationCompleteView_ParagraphThree", resourceCulture);
            }
        }
        
        public static string MatchMarketsListView_SuggestedHeader {
            get {
                return ResourceManager.GetString("MatchMarketsListView_SuggestedHeader", resourceCulture);
            }
        }
        
        public static string MatchMarketsListView_SuggestedBody {
            get {
                return ResourceManager.GetString("MatchMarketsListView_SuggestedBody", resourceCulture);
            }
        }
        
        public static string MatchMarketsListView_NotFoundHeader {
            get {
                return ResourceManager.GetString("MatchMarketsListView_NotFoundHeader", resourceCulture);
            }
        }
        
        public static string MatchMarketsListView_NotFoundBody {
            get {
                return ResourceManager.GetString("MatchMarketsListView_NotFoundBody", resourceCulture);
            }
        }
        
        public static string ExecutionProvider_CityIndex {
            get {
                return ResourceManager.GetString("ExecutionProvider_CityIndex", resourceCulture);
            }
        }
        
        public static string ExecutionProvider_InterTrader {
            get {
                return ResourceManager.GetString("ExecutionProvider_InterTrader", resourceCulture);
            }
        }
        
        public static string ObberioWebViewCancelMessage {
            get {
                return ResourceManager.GetString("ObberioWebViewCancelMessage", resourceCulture);
            }
        }
        
        public static string ObberioWebViewCancelSignup_Heading {
            get {
                return ResourceManager.GetString("ObberioWebViewCancelSignup_Heading", resourceCulture);
            }
        }
        
        public static string SignupApplicationHasError_Heading {
            get {
                return ResourceManager.GetString("SignupApplicationHasError_Heading", resourceCulture);
            }
        }
        
        public static string SignupApplicationHasError_Message {
            get {
                return ResourceManager.GetString("SignupApplicationHasError_Message", resourceCulture);
            }
        }
        
        public static string WalletTopUpSuccessAlert_Title {
            get {
                return ResourceManager.GetString("WalletTopUpSuccessAlert_Title", resourceCulture);
            }
        }
        
        public static string WalletTopUpSuccessAlert_Message {
            get {
                return ResourceManager.GetString("WalletTopUpSuccessAlert_Message", resourceCulture);
            }
        }
        
        public static string WalletTopUpSuccessAlert_Ok {
            get {
                return ResourceManager.GetString("WalletTopUpSuccessAlert_Ok", resourceCulture);
            }
        }
        
        public static string InvalidExecutionCredentials_Title {
            get {
                return ResourceManager.GetString("InvalidExecutionCredentials_Title", resourceCulture);
            }
        }
        
        public static string InvalidExecutionCredentials_Description {
            get {
                return ResourceManager.GetString("InvalidExecutionCredentials_Description", resourceCulture);
            }
        }
        
        public static string InvalidPasswordTypeException_Title {
            get {
                return ResourceManager.GetString("InvalidPasswordTypeException_Title", resourceCulture);
            }
        }
        
        public static string InvalidPasswordTypeException_Description {
            get {
                return ResourceManager.GetString("InvalidPasswordTypeException_Description", resourceCulture);
            }
        }
        
        public static string LoginFailedException_Title {
            get {
                return ResourceManager.GetString("LoginFailedException_Title", resourceCulture);
            }
        }
        
        public static string LoginFailedException_Description {
            get {
                return ResourceManager.GetString("LoginFailedException_Description", resourceCulture);
            }
        }
        
        public static string OnBoardingTagsView_Title {
            get {
                return ResourceManager.GetString("OnBoardingTagsView_Title", resourceCulture);
            }
        }
        
        public static string OnBoardingTagsView_Subtitle {
            get {
                return ResourceManager.GetString("OnBoardingTagsView_Subtitle", resourceCulture);
            }
        }
        
        public static string OnBoardingTagsView_AlertHeader {
            get {
                return ResourceManager.GetString("OnBoardingTagsView_AlertHeader", resourceCulture);
            }
        }
        
        public static string OnBoardingTagsView_AlertMessage {
            get {
                return ResourceManager.GetString("OnBoardingTagsView_AlertMessage", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_Beginner {
            get {
                return ResourceManager.GetString("OnBoardingTags_Beginner", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_Intermediate {
            get {
                return ResourceManager.GetString("OnBoardingTags_Intermediate", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_Expert {
            get {
                return ResourceManager.GetString("OnBoardingTags_Expert", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_Mentor {
            get {
                return ResourceManager.GetString("OnBoardingTags_Mentor", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_Forex {
            get {
                return ResourceManager.GetString("OnBoardingTags_Forex", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_Indices {
            get {
                return ResourceManager.GetString("OnBoardingTags_Indices", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_Commodities {
            get {
                return ResourceManager.GetString("OnBoardingTags_Commodities", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_Equities {
            get {
                return ResourceManager.GetString("OnBoardingTags_Equities", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_Bonds {
            get {
                return ResourceManager.GetString("OnBoardingTags_Bonds", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_Cryptocurrency {
            get {
                return ResourceManager.GetString("OnBoardingTags_Cryptocurrency", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_MarketsNotSure {
            get {
                return ResourceManager.GetString("OnBoardingTags_MarketsNotSure", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_LongTerm {
            get {
                return ResourceManager.GetString("OnBoardingTags_LongTerm", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_MediumTerm {
            get {
                return ResourceManager.GetString("OnBoardingTags_MediumTerm", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_ShortTerm {
            get {
                return ResourceManager.GetString("OnBoardingTags_ShortTerm", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_TradeDurationNotSure {
            get {
                return ResourceManager.GetString("OnBoardingTags_TradeDurationNotSure", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_LearnToTrade {
            get {
                return ResourceManager.GetString("OnBoardingTags_LearnToTrade", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_CopyExperts {
            get {
                return ResourceManager.GetString("OnBoardingTags_CopyExperts", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_TradeWithFriends {
            get {
                return ResourceManager.GetString("OnBoardingTags_TradeWithFriends", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_MeetOtherTraders {
            get {
                return ResourceManager.GetString("OnBoardingTags_MeetOtherTraders", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_FindGreatTrades {
            get {
                return ResourceManager.GetString("OnBoardingTags_FindGreatTrades", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_MonetiseMySignals {
            get {
                return ResourceManager.GetString("OnBoardingTags_MonetiseMySignals", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_AnalysePerformance {
            get {
                return ResourceManager.GetString("OnBoardingTags_AnalysePerformance", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_CompareMyselfToOthers {
            get {
                return ResourceManager.GetString("OnBoardingTags_CompareMyselfToOthers", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_TradingExperienceHeader {
            get {
                return ResourceManager.GetString("OnBoardingTags_TradingExperienceHeader", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_MarketsHeader {
            get {
                return ResourceManager.GetString("OnBoardingTags_MarketsHeader", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_TradeDurationHeader {
            get {
                return ResourceManager.GetString("OnBoardingTags_TradeDurationHeader", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_GoalsHeader {
            get {
                return ResourceManager.GetString("OnBoardingTags_GoalsHeader", resourceCulture);
            }
        }
        
        public static string NonExpiringMarket {
            get {
                return ResourceManager.GetString("NonExpiringMarket", resourceCulture);
            }
        }
        
        public static string Comments_CouldNotPostComment {
            get {
                return ResourceManager.GetString("Comments_CouldNotPostComment", resourceCulture);
            }
        }
        
        public static string MarketTradeVM_PriceNotLoaded {
            get {
                return ResourceManager.GetString("MarketTradeVM_PriceNotLoaded", resourceCulture);
            }
        }
        
        public static string MarketTradeVM_PriceNotLoadedDetail {
            get {
                return ResourceManager.GetString("MarketTradeVM_PriceNotLoadedDetail", resourceCulture);
            }
        }
        
        public static string MarketTradeVM_MarketClosed {
            get {
                return ResourceManager.GetString("MarketTradeVM_MarketClosed", resourceCulture);
            }
        }
        
        public static string MarketTradeVM_MarketClosedDetail {
            get {
                return ResourceManager.GetString("MarketTradeVM_MarketClosedDetail", resourceCulture);
            }
        }
        
        public static string MarketTradeVM_MissingQuantity {
            get {
                return ResourceManager.GetString("MarketTradeVM_MissingQuantity", resourceCulture);
            }
        }
        
        public static string MarketTradeVM_SetQuantity {
            get {
                return ResourceManager.GetString("MarketTradeVM_SetQuantity", resourceCulture);
            }
        }
        
        public static string MarketTradeVM_InvalidStop {
            get {
                return ResourceManager.GetString("MarketTradeVM_InvalidStop", resourceCulture);
            }
        }
        
        public static string MarketTradeVM_SetStop {
            get {
                return ResourceManager.GetString("MarketTradeVM_SetStop", resourceCulture);
            }
        }
        
        public static string MarketTradeVM_InvalidLimit {
            get {
                return ResourceManager.GetString("MarketTradeVM_InvalidLimit", resourceCulture);
            }
        }
        
        public static string MarketTradeVM_SetLimit {
            get {
                return ResourceManager.GetString("MarketTradeVM_SetLimit", resourceCulture);
            }
        }
        
        public static string MarketTradeVM_UnableToOpenTrade {
            get {
                return ResourceManager.GetString("MarketTradeVM_UnableToOpenTrade", resourceCulture);
            }
        }
        
        public static string MarketTradeVM_MissingOrderPrice {
            get {
                return ResourceManager.GetString("MarketTradeVM_MissingOrderPrice", resourceCulture);
            }
        }
        
        public static string MarketTradeVM_SetOrderPrice {
            get {
                return ResourceManager.GetString("MarketTradeVM_SetOrderPrice", resourceCulture);
            }
        }
        
        public static string UnableToLoadOrder_Title {
            get {
                return ResourceManager.GetString("UnableToLoadOrder_Title", resourceCulture);
            }
        }
        
        public static string UnableToLoadOrder_Detail {
            get {
                return ResourceManager.GetString("UnableToLoadOrder_Detail", resourceCulture);
            }
        }
        
        public static string InvalidTriggerPrice_Title {
            get {
                return ResourceManager.GetString("InvalidTriggerPrice_Title", resourceCulture);
            }
        }
        
        public static string InvalidTriggerPrice_Detail {
            get {
                return ResourceManager.GetString("InvalidTriggerPrice_Detail", resourceCulture);
            }
        }
        
        public static string UnableToUpdateTrade_Title {
            get {
                return ResourceManager.GetString("UnableToUpdateTrade_Title", resourceCulture);
            }
        }
        
        public static string UnableToUpdateTrade_Detail {
            get {
                return ResourceManager.GetString("UnableToUpdateTrade_Detail", resourceCulture);
            }
        }
        
        public static string UnableToUpdatePosition_Detail {
            get {
                return ResourceManager.GetString("UnableToUpdatePosition_Detail", resourceCulture);
            }
        }
        
        public static string UnableToLoadPosition_Title {
            get {
                return ResourceManager.GetString("UnableToLoadPosition_Title", resourceCulture);
            }
        }
        
        public static string UnableToLoadPosition_Detail {
            get {
                return ResourceManager.GetString("UnableToLoadPosition_Detail", resourceCulture);
            }
        }
        
        public static string TradeDirectionNotSelected_Title {
            get {
                return ResourceManager.GetString("TradeDirectionNotSelected_Title", resourceCulture);
            }
        }
        
        public static string TradeDirectionNotSelected_Detail {
            get {
                return ResourceManager.GetString("TradeDirectionNotSelected_Detail", resourceCulture);
            }
        }
        
        public static string Information_Title {
            get {
                return ResourceManager.GetString("Information_Title", resourceCulture);
            }
        }
        
        public static string StakeSizeCannotBeNegative {
            get {
                return ResourceManager.GetString("StakeSizeCannotBeNegative", resourceCulture);
            }
        }
        
        public static string StakeSizeLessThanMin {
            get {
                return ResourceManager.GetString("StakeSizeLessThanMin", resourceCulture);
            }
        }
        
        public static string StakeSizeGreaterThanMax {
            get {
                return ResourceManager.GetString("StakeSizeGreaterThanMax", resourceCulture);
            }
        }
        
        public static string EnterStakeSize {
            get {
                return ResourceManager.GetString("EnterStakeSize", resourceCulture);
            }
        }
        
        public static string AutoLoginPrompt_Title {
            get {
                return ResourceManager.GetString("AutoLoginPrompt_Title", resourceCulture);
            }
        }
        
        public static string AutoLoginPrompt_Message {
            get {
                return ResourceManager.GetString("AutoLoginPrompt_Message", resourceCulture);
            }
        }
        
        public static string AutoLoginPrompt_Enable {
            get {
                return ResourceManager.GetString("AutoLoginPrompt_Enable", resourceCulture);
            }
        }
        
        public static string UnableToSendCode_Title {
            get {
                return ResourceManager.GetString("UnableToSendCode_Title", resourceCulture);
            }
        }
        
        public static string UnableToSendCode_Message {
            get {
                return ResourceManager.GetString("UnableToSendCode_Message", resourceCulture);
            }
        }
        
        public static string MarketTradeViewModel_AddComment {
            get {
                return ResourceManager.GetString("MarketTradeViewModel_AddComment", resourceCulture);
            }
        }
        
        public static string OrderValidation_OrderValidationTitle {
            get {
                return ResourceManager.GetString("OrderValidation_OrderValidationTitle", resourceCulture);
            }
        }
        
        public static string OrderValidation_MissingTriggerPrice {
            get {
                return ResourceManager.GetString("OrderValidation_MissingTriggerPrice", resourceCulture);
            }
        }
        
        public static string OrderValidation_MissingOrderType {
            get {
                return ResourceManager.GetString("OrderValidation_MissingOrderType", resourceCulture);
            }
        }
        
        public static string OrderValidation_InvalidBuyStopTriggerPrice {
            get {
                return ResourceManager.GetString("OrderValidation_InvalidBuyStopTriggerPrice", resourceCulture);
            }
        }
        
        public static string OrderValidation_InvalidBuyLimitTriggerPrice {
            get {
                return ResourceManager.GetString("OrderValidation_InvalidBuyLimitTriggerPrice", resourceCulture);
            }
        }
        
        public static string OrderValidation_InvalidSellStopTriggerPrice {
            get {
                return ResourceManager.GetString("OrderValidation_InvalidSellStopTriggerPrice", resourceCulture);
            }
        }
        
        public static string OrderValidation_InvalidSellLimitTriggerPrice {
            get {
                return ResourceManager.GetString("OrderValidation_InvalidSellLimitTriggerPrice", resourceCulture);
            }
        }
        
        public static string SettingsView_NotificationSettings_Title {
            get {
                return ResourceManager.GetString("SettingsView_NotificationSettings_Title", resourceCulture);
            }
        }
        
        public static string SettingsView_NotificationSettings_FollowersTrades {
            get {
                return ResourceManager.GetString("SettingsView_NotificationSettings_FollowersTrades", resourceCulture);
            }
        }
        
        public static string SettingsView_NotificationSettings_YourTrades {
            get {
                return ResourceManager.GetString("SettingsView_NotificationSettings_YourTrades", resourceCulture);
            }
        }
        
        public static string SettingsView_NotificationSettings_GroupMessages {
            get {
                return ResourceManager.GetString("SettingsView_NotificationSettings_GroupMessages", resourceCulture);
            }
        }
        
        public static string SettingsView_NotificationSettings_Comments {
            get {
                return ResourceManager.GetString("SettingsView_NotificationSettings_Comments", resourceCulture);
            }
        }
        
        public static string SettingsView_NotificationSettings_UnableToSaveMessage {
            get {
                return ResourceManager.GetString("SettingsView_NotificationSettings_UnableToSaveMessage", resourceCulture);
            }
        }
        
        public static string ProfileHistoryView_Title {
            get {
                return ResourceManager.GetString("ProfileHistoryView_Title", resourceCulture);
            }
        }
        
        public static string ProfileHistoryView_Mentor {
            get {
                return ResourceManager.GetString("ProfileHistoryView_Mentor", resourceCulture);
            }
        }
        
        public static string ProfileHistoryView_Description {
            get {
                return ResourceManager.GetString("ProfileHistoryView_Description", resourceCulture);
            }
        }
        
        public static string ProfileHistoryView_OpenTitle {
            get {
                return ResourceManager.GetString("ProfileHistoryView_OpenTitle", resourceCulture);
            }
        }
        
        public static string ProfileHistoryView_OrderTitle {
            get {
                return ResourceManager.GetString("ProfileHistoryView_OrderTitle", resourceCulture);
            }
        }
        
        public static string ProfileHistoryView_ClosedTitle {
            get {
                return ResourceManager.GetString("ProfileHistoryView_ClosedTitle", resourceCulture);
            }
        }
        
        public static string ProfileHistoryView_NoOpenTrades {
            get {
                return ResourceManager.GetString("ProfileHistoryView_NoOpenTrades", resourceCulture);
            }
        }
        
        public static string ProfileHistoryView_NoPendingOrders {
            get {
                return ResourceManager.GetString("ProfileHistoryView_NoPendingOrders", resourceCulture);
            }
        }
        
        public static string ProfileHistoryView_NoClosedTrades {
            get {
                return ResourceManager.GetString("ProfileHistoryView_NoClosedTrades", resourceCulture);
            }
        }
        
        public static string Obberio_SupportPhoneNumber {
            get {
                return ResourceManager.GetString("Obberio_SupportPhoneNumber", resourceCulture);
            }
        }
        
        public static string StripeWebsite {
            get {
                return ResourceManager.GetString("StripeWebsite", resourceCulture);
            }
        }
        
        public static string BrokerView_Bahamas {
            get {
                return ResourceManager.GetString("BrokerView_Bahamas", resourceCulture);
            }
        }
        
        public static string BrokerView_UK {
            get {
                return ResourceManager.GetString("BrokerView_UK", resourceCulture);
            }
        }
        
        public static string BrokerView_Server1 {
            get {
                return ResourceManager.GetString("BrokerView_Server1", resourceCulture);
            }
        }
        
        public static string BrokerView_Server2 {
            get {
                return ResourceManager.GetString("BrokerView_Server2", resourceCulture);
            }
        }
        
        public static string AppVersion {
            get {
                return ResourceManager.GetString("AppVersion", resourceCulture);
            }
        }
        
        public static string AppBuild {
            get {
                return ResourceManager.GetString("AppBuild", resourceCulture);
            }
        }
        
        public static string ObberioNetwork {
            get {
                return ResourceManager.GetString("ObberioNetwork", resourceCulture);
            }
        }
        
        public static string TermsView_Welcome {
            get {
                return ResourceManager.GetString("TermsView_Welcome", resourceCulture);
            }
        }
        
        public static string TermsView_ManagedBy {
            get {
                return ResourceManager.GetString("TermsView_ManagedBy", resourceCulture);
            }
        }
        
        public static string TermsView_ManagedByEntityName {
            get {
                return ResourceManager.GetString("TermsView_ManagedByEntityName", resourceCulture);
            }
        }
        
        public static string TermsView_ManagedByEntityUri {
            get {
                return ResourceManager.GetString("TermsView_ManagedByEntityUri", resourceCulture);
            }
        }
        
        public static string TermsView_ManagedByFirmReference {
            get {
                return ResourceManager.GetString("TermsView_ManagedByFirmReference", resourceCulture);
            }
        }
        
        public static string TermsView_ManagedByPrivacyPolicy {
            get {
                return ResourceManager.GetString("TermsView_ManagedByPrivacyPolicy", resourceCulture);
            }
        }
        
        public static string TermsView_ManagedByPrivacyPolicyUri {
            get {
                return ResourceManager.GetString("TermsView_ManagedByPrivacyPolicyUri", resourceCulture);
            }
        }
        
        public static string TermsView_Policy_AgreeTerms {
            get {
                return ResourceManager.GetString("TermsView_Policy_AgreeTerms", resourceCulture);
            }
        }
        
        public static string TermsView_ManagedByTermsConditions {
            get {
                return ResourceManager.GetString("TermsView_ManagedByTermsConditions", resourceCulture);
            }
        }
        
        public static string TermsView_ManagedByTermsConditionsUri {
            get {
                return ResourceManager.GetString("TermsView_ManagedByTermsConditionsUri", resourceCulture);
            }
        }
        
        public static string TermsView_TermsConditions {
            get {
                return ResourceManager.GetString("TermsView_TermsConditions", resourceCulture);
            }
        }
        
        public static string TermsView_Policy_WhiteLabelTermsConditionsUri {
            get {
                return ResourceManager.GetString("TermsView_Policy_WhiteLabelTermsConditionsUri", resourceCulture);
            }
        }
        
        public static string TermsView_AgreeAndContinue {
            get {
                return ResourceManager.GetString("TermsView_AgreeAndContinue", resourceCulture);
            }
        }
        
        public static string NullValueString {
            get {
                return ResourceManager.GetString("NullValueString", resourceCulture);
            }
        }
        
        public static string Broker_Partnership {
            get {
                return ResourceManager.GetString("Broker_Partnership", resourceCulture);
            }
        }
        
        public static string Broker_WhiteLabelReference {
            get {
                return ResourceManager.GetString("Broker_WhiteLabelReference", resourceCulture);
            }
        }
        
        public static string AccountProfileViewModel_NoExecutionAccountLinked_Heading {
            get {
                return ResourceManager.GetString("AccountProfileViewModel_NoExecutionAccountLinked_Heading", resourceCulture);
            }
        }
        
        public static string AccountProfileViewModel_NoExecutionAccountLinked_Message {
            get {
                return ResourceManager.GetString("AccountProfileViewModel_NoExecutionAccountLinked_Message", resourceCulture);
            }
        }
        
        public static string AccountProfileViewModel_UnableToGetLinkedExecutionAccountDetails_Message {
            get {
                return ResourceManager.GetString("AccountProfileViewModel_UnableToGetLinkedExecutionAccountDetails_Message", resourceCulture);
            }
        }
        
        public static string BetfairOAuthLinked_Alert_Title {
            get {
                return ResourceManager.GetString("BetfairOAuthLinked_Alert_Title", resourceCulture);
            }
        }
        
        public static string BetfairOAuthLinked_Alert_Description {
            get {
                return ResourceManager.GetString("BetfairOAuthLinked_Alert_Description", resourceCulture);
            }
        }
        
        public static string Pound_Sign {
            get {
                return ResourceManager.GetString("Pound_Sign", resourceCulture);
            }
        }
        
        public static string MarketTradeView_PrimaryTradeBtn {
            get {
                return ResourceManager.GetString("MarketTradeView_PrimaryTradeBtn", resourceCulture);
            }
        }
        
        public static string EditOrderView_PrimaryTradeBtn {
            get {
                return ResourceManager.GetString("EditOrderView_PrimaryTradeBtn", resourceCulture);
            }
        }
        
        public static string EditTradeView_PrimaryTradeBtn {
            get {
                return ResourceManager.GetString("EditTradeView_PrimaryTradeBtn", resourceCulture);
            }
        }
        
        public static string WhiteLabel_Name {
            get {
                return ResourceManager.GetString("WhiteLabel_Name", resourceCulture);
            }
        }
        
        public static string AppInviteText {
            get {
                return ResourceManager.GetString("AppInviteText", resourceCulture);
            }
        }
        
        public static string GroupInviteText {
            get {
                return ResourceManager.GetString("GroupInviteText", resourceCulture);
            }
        }
    }
}
