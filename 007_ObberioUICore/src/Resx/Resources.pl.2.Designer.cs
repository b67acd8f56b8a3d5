namespace Obberio.UI.Core.Resx {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources_pl {
        
        public static string MarketPriceHistoryView_Interval_OneDay {
            get {
                return ResourceManager.GetString("MarketPriceHistoryView_Interval_OneDay", resourceCulture);
            }
        }
        
        public static string MarketPriceHistoryView_Interval_OneHour {
            get {
                return ResourceManager.GetString("MarketPriceHistoryView_Interval_OneHour", resourceCulture);
            }
        }
        
        public static string MarketPriceHistoryView_Interval_OneMinute {
            get {
                return ResourceManager.GetString("MarketPriceHistoryView_Interval_OneMinute", resourceCulture);
            }
        }
        
        public static string MarketProperty_BetPer {
            get {
                return ResourceManager.GetString("MarketProperty_BetPer", resourceCulture);
            }
        }
        
        public static string MarketProperty_ContractSize {
            get {
                return ResourceManager.GetString("MarketProperty_ContractSize", resourceCulture);
            }
        }
        
        public static string MarketProperty_CurrencyCode {
            get {
                return ResourceManager.GetString("MarketProperty_CurrencyCode", resourceCulture);
            }
        }
        
        public static string MarketProperty_DecimalPlaces {
            get {
                return ResourceManager.GetString("MarketProperty_DecimalPlaces", resourceCulture);
            }
        }
        
        public static string MarketProperty_Digits {
            get {
                return ResourceManager.GetString("MarketProperty_Digits", resourceCulture);
            }
        }
        
        public static string MarketProperty_EndTrading {
            get {
                return ResourceManager.GetString("MarketProperty_EndTrading", resourceCulture);
            }
        }
        
        public static string MarketProperty_IsAllowedToTrade {
            get {
                return ResourceManager.GetString("MarketProperty_IsAllowedToTrade", resourceCulture);
            }
        }
        
        public static string MarketProperty_IsMarket24H {
            get {
                return ResourceManager.GetString("MarketProperty_IsMarket24H", resourceCulture);
            }
        }
        
        public static string MarketProperty_MarginCalculation {
            get {
                return ResourceManager.GetString("MarketProperty_MarginCalculation", resourceCulture);
            }
        }
        
        public static string MarketProperty_MarginHedge {
            get {
                return ResourceManager.GetString("MarketProperty_MarginHedge", resourceCulture);
            }
        }
        
        public static string MarketProperty_MarketType {
            get {
                return ResourceManager.GetString("MarketProperty_MarketType", resourceCulture);
            }
        }
        
        public static string MarketProperty_MaxQuantity {
            get {
                return ResourceManager.GetString("MarketProperty_MaxQuantity", resourceCulture);
            }
        }
        
        public static string MarketProperty_MinQuantity {
            get {
                return ResourceManager.GetString("MarketProperty_MinQuantity", resourceCulture);
            }
        }
        
        public static string MarketProperty_PendingsGTC {
            get {
                return ResourceManager.GetString("MarketProperty_PendingsGTC", resourceCulture);
            }
        }
        
        public static string MarketProperty_ProfitCalculation {
            get {
                return ResourceManager.GetString("MarketProperty_ProfitCalculation", resourceCulture);
            }
        }
        
        public static string MarketProperty_Qcf {
            get {
                return ResourceManager.GetString("MarketProperty_Qcf", resourceCulture);
            }
        }
        
        public static string MarketProperty_Spread {
            get {
                return ResourceManager.GetString("MarketProperty_Spread", resourceCulture);
            }
        }
        
        public static string MarketProperty_StartTrading {
            get {
                return ResourceManager.GetString("MarketProperty_StartTrading", resourceCulture);
            }
        }
        
        public static string MarketProperty_StopsLevel {
            get {
                return ResourceManager.GetString("MarketProperty_StopsLevel", resourceCulture);
            }
        }
        
        public static string MarketProperty_SwapLong {
            get {
                return ResourceManager.GetString("MarketProperty_SwapLong", resourceCulture);
            }
        }
        
        public static string MarketProperty_SwapShort {
            get {
                return ResourceManager.GetString("MarketProperty_SwapShort", resourceCulture);
            }
        }
        
        public static string MarketProperty_SwapType {
            get {
                return ResourceManager.GetString("MarketProperty_SwapType", resourceCulture);
            }
        }
        
        public static string MarketProperty_TickSize {
            get {
                return ResourceManager.GetString("MarketProperty_TickSize", resourceCulture);
            }
        }
        
        public static string MarketProperty_TickValue {
            get {
                return ResourceManager.GetString("MarketProperty_TickValue", resourceCulture);
            }
        }
        
        public static string MarketProperty_Value_Contracts {
            get {
                return ResourceManager.GetString("MarketProperty_Value_Contracts", resourceCulture);
            }
        }
        
        public static string MarketProperty_Value_False {
            get {
                return ResourceManager.GetString("MarketProperty_Value_False", resourceCulture);
            }
        }
        
        public static string MarketProperty_Value_Floating {
            get {
                return ResourceManager.GetString("MarketProperty_Value_Floating", resourceCulture);
            }
        }
        
        public static string MarketProperty_Value_Percentage {
            get {
                return ResourceManager.GetString("MarketProperty_Value_Percentage", resourceCulture);
            }
        }
        
        public static string MarketProperty_Value_True {
            get {
                return ResourceManager.GetString("MarketProperty_Value_True", resourceCulture);
            }
        }
        
        public static string MarketsPageView_AddMarkets_Desc {
            get {
                return ResourceManager.GetString("MarketsPageView_AddMarkets_Desc", resourceCulture);
            }
        }
        
        public static string MarketsPageView_AddMarkets_Title {
            get {
                return ResourceManager.GetString("MarketsPageView_AddMarkets_Title", resourceCulture);
            }
        }
        
        public static string MarketsPageView_Title_Watchlist {
            get {
                return ResourceManager.GetString("MarketsPageView_Title_Watchlist", resourceCulture);
            }
        }
        
        public static string MarketsView_Column_Buy {
            get {
                return ResourceManager.GetString("MarketsView_Column_Buy", resourceCulture);
            }
        }
        
        public static string MarketsView_Column_MarketName {
            get {
                return ResourceManager.GetString("MarketsView_Column_MarketName", resourceCulture);
            }
        }
        
        public static string MarketsView_Column_PriceChange {
            get {
                return ResourceManager.GetString("MarketsView_Column_PriceChange", resourceCulture);
            }
        }
        
        public static string MarketsView_Column_Sell {
            get {
                return ResourceManager.GetString("MarketsView_Column_Sell", resourceCulture);
            }
        }
        
        public static string MarketTradeView_PrimaryTradeBtn {
            get {
                return ResourceManager.GetString("MarketTradeView_PrimaryTradeBtn", resourceCulture);
            }
        }
        
        public static string MarketTradeViewModel_AddComment {
            get {
                return ResourceManager.GetString("MarketTradeViewModel_AddComment", resourceCulture);
            }
        }
        
        public static string MarketTradeVM_InvalidLimit {
            get {
                return ResourceManager.GetString("MarketTradeVM_InvalidLimit", resourceCulture);
            }
        }
        
        public static string MarketTradeVM_InvalidStop {
            get {
                return ResourceManager.GetString("MarketTradeVM_InvalidStop", resourceCulture);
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
        
        public static string MarketTradeVM_MissingOrderPrice {
            get {
                return ResourceManager.GetString("MarketTradeVM_MissingOrderPrice", resourceCulture);
            }
        }
        
        public static string MarketTradeVM_MissingQuantity {
            get {
                return ResourceManager.GetString("MarketTradeVM_MissingQuantity", resourceCulture);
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
        
        public static string MarketTradeVM_SetLimit {
            get {
                return ResourceManager.GetString("MarketTradeVM_SetLimit", resourceCulture);
            }
        }
        
        public static string MarketTradeVM_SetOrderPrice {
            get {
                return ResourceManager.GetString("MarketTradeVM_SetOrderPrice", resourceCulture);
            }
        }
        
        public static string MarketTradeVM_SetQuantity {
            get {
                return ResourceManager.GetString("MarketTradeVM_SetQuantity", resourceCulture);
            }
        }
        
        public static string MarketTradeVM_SetStop {
            get {
                return ResourceManager.GetString("MarketTradeVM_SetStop", resourceCulture);
            }
        }
        
        public static string MarketTradeVM_UnableToOpenTrade {
            get {
                return ResourceManager.GetString("MarketTradeVM_UnableToOpenTrade", resourceCulture);
            }
        }
        
        public static string MarketViewChart_ChartError {
            get {
                return ResourceManager.GetString("MarketViewChart_ChartError", resourceCulture);
            }
        }
        
        public static string MarketViewChart_ChartNoData {
            get {
                return ResourceManager.GetString("MarketViewChart_ChartNoData", resourceCulture);
            }
        }
        
        public static string MatchMarketsListView_NotFoundBody {
            get {
                return ResourceManager.GetString("MatchMarketsListView_NotFoundBody", resourceCulture);
            }
        }
        
        public static string MatchMarketsListView_NotFoundHeader {
            get {
                return ResourceManager.GetString("MatchMarketsListView_NotFoundHeader", resourceCulture);
            }
        }
        
        public static string MatchMarketsListView_SuggestedBody {
            get {
                return ResourceManager.GetString("MatchMarketsListView_SuggestedBody", resourceCulture);
            }
        }
        
        public static string MatchMarketsListView_SuggestedHeader {
            get {
                return ResourceManager.GetString("MatchMarketsListView_SuggestedHeader", resourceCulture);
            }
        }
        
        public static string MissedPositionsView_Title {
            get {
                return ResourceManager.GetString("MissedPositionsView_Title", resourceCulture);
            }
        }
        
        public static string MonthProfileView_Title {
            get {
                return ResourceManager.GetString("MonthProfileView_Title", resourceCulture);
            }
        }
        
        public static string More_Text {
            get {
                return ResourceManager.GetString("More_Text", resourceCulture);
            }
        }
        
        public static string MyGroupsListView_Title {
            get {
                return ResourceManager.GetString("MyGroupsListView_Title", resourceCulture);
            }
        }
        
        public static string NavigationBar_AvailableMargin {
            get {
                return ResourceManager.GetString("NavigationBar_AvailableMargin", resourceCulture);
            }
        }
        
        public static string NavigationBar_Balance {
            get {
                return ResourceManager.GetString("NavigationBar_Balance", resourceCulture);
            }
        }
        
        public static string NavigationBar_Funds {
            get {
                return ResourceManager.GetString("NavigationBar_Funds", resourceCulture);
            }
        }
        
        public static string NavigationBar_ProfitLoss {
            get {
                return ResourceManager.GetString("NavigationBar_ProfitLoss", resourceCulture);
            }
        }
        
        public static string NavigationBar_Subtitle_Known {
            get {
                return ResourceManager.GetString("NavigationBar_Subtitle_Known", resourceCulture);
            }
        }
        
        public static string NavigationBar_Subtitle_Unknown {
            get {
                return ResourceManager.GetString("NavigationBar_Subtitle_Unknown", resourceCulture);
            }
        }
        
        public static string NewMessageView_MoreNewMessagesText {
            get {
                return ResourceManager.GetString("NewMessageView_MoreNewMessagesText", resourceCulture);
            }
        }
        
        public static string NewMessageView_NewMessagesText {
            get {
                return ResourceManager.GetString("NewMessageView_NewMessagesText", resourceCulture);
            }
        }
        
        public static string NonExpiringMarket {
            get {
                return ResourceManager.GetString("NonExpiringMarket", resourceCulture);
            }
        }
        
        public static string NotFoundView_BackButton {
            get {
                return ResourceManager.GetString("NotFoundView_BackButton", resourceCulture);
            }
        }
        
        public static string NotFoundView_Error_1 {
            get {
                return ResourceManager.GetString("NotFoundView_Error_1", resourceCulture);
            }
        }
        
        public static string NotFoundView_Error_2 {
            get {
                return ResourceManager.GetString("NotFoundView_Error_2", resourceCulture);
            }
        }
        
        public static string Notification_LatestMessage {
            get {
                return ResourceManager.GetString("Notification_LatestMessage", resourceCulture);
            }
        }
        
        public static string Notification_NewMessage {
            get {
                return ResourceManager.GetString("Notification_NewMessage", resourceCulture);
            }
        }
        
        public static string Notification_NewMessages {
            get {
                return ResourceManager.GetString("Notification_NewMessages", resourceCulture);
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

        public static string NullValueString {
            get { return ResourceManager.GetString("NullValueString", resourceCulture); }
        }
        
        public static string OnBoarding_Next {
            get {
                return ResourceManager.GetString("OnBoarding_Next", resourceCulture);
            }
        }
        
        public static string OnBoarding_Skip {
            get {
                return ResourceManager.GetString("OnBoarding_Skip", resourceCulture);
            }
        }
        
        public static string OnBoardingHomeView_ConnectFriends {
            get {
                return ResourceManager.GetString("OnBoardingHomeView_ConnectFriends", resourceCulture);
            }
        }
        
        public static string OnBoardingHomeView_CreateGroup {
            get {
                return ResourceManager.GetString("OnBoardingHomeView_CreateGroup", resourceCulture);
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
        
        public static string OnBoardingHomeView_Skip {
            get {
                return ResourceManager.GetString("OnBoardingHomeView_Skip", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_AnalysePerformance {
            get {
                return ResourceManager.GetString("OnBoardingTags_AnalysePerformance", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_Beginner {
            get {
                return ResourceManager.GetString("OnBoardingTags_Beginner", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_Bonds {
            get {
                return ResourceManager.GetString("OnBoardingTags_Bonds", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_Commodities {
            get {
                return ResourceManager.GetString("OnBoardingTags_Commodities", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_CompareMyselfToOthers {
            get {
                return ResourceManager.GetString("OnBoardingTags_CompareMyselfToOthers", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_CopyExperts {
            get {
                return ResourceManager.GetString("OnBoardingTags_CopyExperts", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_Cryptocurrency {
            get {
                return ResourceManager.GetString("OnBoardingTags_Cryptocurrency", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_Equities {
            get {
                return ResourceManager.GetString("OnBoardingTags_Equities", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_Expert {
            get {
                return ResourceManager.GetString("OnBoardingTags_Expert", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_FindGreatTrades {
            get {
                return ResourceManager.GetString("OnBoardingTags_FindGreatTrades", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_Forex {
            get {
                return ResourceManager.GetString("OnBoardingTags_Forex", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_GoalsHeader {
            get {
                return ResourceManager.GetString("OnBoardingTags_GoalsHeader", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_Indices {
            get {
                return ResourceManager.GetString("OnBoardingTags_Indices", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_Intermediate {
            get {
                return ResourceManager.GetString("OnBoardingTags_Intermediate", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_LearnToTrade {
            get {
                return ResourceManager.GetString("OnBoardingTags_LearnToTrade", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_LongTerm {
            get {
                return ResourceManager.GetString("OnBoardingTags_LongTerm", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_MarketsHeader {
            get {
                return ResourceManager.GetString("OnBoardingTags_MarketsHeader", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_MarketsNotSure {
            get {
                return ResourceManager.GetString("OnBoardingTags_MarketsNotSure", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_MediumTerm {
            get {
                return ResourceManager.GetString("OnBoardingTags_MediumTerm", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_MeetOtherTraders {
            get {
                return ResourceManager.GetString("OnBoardingTags_MeetOtherTraders", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_Mentor {
            get {
                return ResourceManager.GetString("OnBoardingTags_Mentor", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_MonetiseMySignals {
            get {
                return ResourceManager.GetString("OnBoardingTags_MonetiseMySignals", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_ShortTerm {
            get {
                return ResourceManager.GetString("OnBoardingTags_ShortTerm", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_TradeDurationHeader {
            get {
                return ResourceManager.GetString("OnBoardingTags_TradeDurationHeader", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_TradeDurationNotSure {
            get {
                return ResourceManager.GetString("OnBoardingTags_TradeDurationNotSure", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_TradeWithFriends {
            get {
                return ResourceManager.GetString("OnBoardingTags_TradeWithFriends", resourceCulture);
            }
        }
        
        public static string OnBoardingTags_TradingExperienceHeader {
            get {
                return ResourceManager.GetString("OnBoardingTags_TradingExperienceHeader", resourceCulture);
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
        
        public static string OnBoardingTagsView_Subtitle {
            get {
                return ResourceManager.GetString("OnBoardingTagsView_Subtitle", resourceCulture);
            }
        }
        
        public static string OnBoardingTagsView_Title {
            get {
                return ResourceManager.GetString("OnBoardingTagsView_Title", resourceCulture);
            }
        }
        
        public static string OpenPositionsView_Column_EntryClosedPrice {
            get {
                return ResourceManager.GetString("OpenPositionsView_Column_EntryClosedPrice", resourceCulture);
            }
        }
        
        public static string OpenPositionsView_Column_EntryMarketPrice {
            get {
                return ResourceManager.GetString("OpenPositionsView_Column_EntryMarketPrice", resourceCulture);
            }
        }
        
        public static string OpenPositionsView_Column_ProfitLoss {
            get {
                return ResourceManager.GetString("OpenPositionsView_Column_ProfitLoss", resourceCulture);
            }
        }
        
        public static string OpenPositionsView_Column_Quantity {
            get {
                return ResourceManager.GetString("OpenPositionsView_Column_Quantity", resourceCulture);
            }
        }
        
        public static string OpenPositionsView_Column_TriggerMarketPrice {
            get {
                return ResourceManager.GetString("OpenPositionsView_Column_TriggerMarketPrice", resourceCulture);
            }
        }
        
        public static string OpenPositionsView_EmptySubtitle {
            get {
                return ResourceManager.GetString("OpenPositionsView_EmptySubtitle", resourceCulture);
            }
        }
        
        public static string OpenPositionsView_EmptyTitle {
            get {
                return ResourceManager.GetString("OpenPositionsView_EmptyTitle", resourceCulture);
            }
        }
        
        public static string OpenPositionsView_EntryMarketPriceSeparator {
            get {
                return ResourceManager.GetString("OpenPositionsView_EntryMarketPriceSeparator", resourceCulture);
            }
        }
        
        public static string OpenPositionsView_Title {
            get {
                return ResourceManager.GetString("OpenPositionsView_Title", resourceCulture);
            }
        }
        
        public static string OpenPositionsView_UnknownPrice {
            get {
                return ResourceManager.GetString("OpenPositionsView_UnknownPrice", resourceCulture);
            }
        }
        
        public static string OpenPositionsViewModel_CloseConfirmDescription {
            get {
                return ResourceManager.GetString("OpenPositionsViewModel_CloseConfirmDescription", resourceCulture);
            }
        }
        
        public static string OpenPositionsViewModel_CloseConfirmTitle {
            get {
                return ResourceManager.GetString("OpenPositionsViewModel_CloseConfirmTitle", resourceCulture);
            }
        }
        
        public static string OpenPositionsViewModel_FetchErrorDescription {
            get {
                return ResourceManager.GetString("OpenPositionsViewModel_FetchErrorDescription", resourceCulture);
            }
        }
        
        public static string OpenPositionsViewModel_FetchErrorTitle {
            get {
                return ResourceManager.GetString("OpenPositionsViewModel_FetchErrorTitle", resourceCulture);
            }
        }
        
        public static string OpenPositionsViewModel_PartCloseConfirmDescription {
            get {
                return ResourceManager.GetString("OpenPositionsViewModel_PartCloseConfirmDescription", resourceCulture);
            }
        }
        
        public static string OpenPositionsViewModel_PartCloseConfirmTitle {
            get {
                return ResourceManager.GetString("OpenPositionsViewModel_PartCloseConfirmTitle", resourceCulture);
            }
        }
        
        public static string OrderPositionsView_EmptySubtitle {
            get {
                return ResourceManager.GetString("OrderPositionsView_EmptySubtitle", resourceCulture);
            }
        }
        
        public static string OrderPositionsView_EmptyTitle {
            get {
                return ResourceManager.GetString("OrderPositionsView_EmptyTitle", resourceCulture);
            }
        }
        
        public static string OrderPositionsView_Title {
            get {
                return ResourceManager.GetString("OrderPositionsView_Title", resourceCulture);
            }
        }
        
        public static string OrderPositionsViewModel_ActionSheetCancel {
            get {
                return ResourceManager.GetString("OrderPositionsViewModel_ActionSheetCancel", resourceCulture);
            }
        }
        
        public static string OrderPositionsViewModel_ActionSheetPublish {
            get {
                return ResourceManager.GetString("OrderPositionsViewModel_ActionSheetPublish", resourceCulture);
            }
        }
        
        public static string OrderPositionsViewModel_CloseConfirmDescription {
            get {
                return ResourceManager.GetString("OrderPositionsViewModel_CloseConfirmDescription", resourceCulture);
            }
        }
        
        public static string OrderPositionsViewModel_CloseConfirmTitle {
            get {
                return ResourceManager.GetString("OrderPositionsViewModel_CloseConfirmTitle", resourceCulture);
            }
        }
        
        public static string OrderPositionsViewModel_FetchErrorDescription {
            get {
                return ResourceManager.GetString("OrderPositionsViewModel_FetchErrorDescription", resourceCulture);
            }
        }
        
        public static string OrderPositionsViewModel_FetchErrorTitle {
            get {
                return ResourceManager.GetString("OrderPositionsViewModel_FetchErrorTitle", resourceCulture);
            }
        }
        
        public static string OrderValidation_InvalidBuyLimitTriggerPrice {
            get {
                return ResourceManager.GetString("OrderValidation_InvalidBuyLimitTriggerPrice", resourceCulture);
            }
        }
        
        public static string OrderValidation_InvalidBuyStopTriggerPrice {
            get {
                return ResourceManager.GetString("OrderValidation_InvalidBuyStopTriggerPrice", resourceCulture);
            }
        }
        
        public static string OrderValidation_InvalidSellLimitTriggerPrice {
            get {
                return ResourceManager.GetString("OrderValidation_InvalidSellLimitTriggerPrice", resourceCulture);
            }
        }
        
        public static string OrderValidation_InvalidSellStopTriggerPrice {
            get {
                return ResourceManager.GetString("OrderValidation_InvalidSellStopTriggerPrice", resourceCulture);
            }
        }
        
        public static string OrderValidation_MissingOrderType {
            get {
                return ResourceManager.GetString("OrderValidation_MissingOrderType", resourceCulture);
            }
        }
        
        public static string OrderValidation_MissingTriggerPrice {
            get {
                return ResourceManager.GetString("OrderValidation_MissingTriggerPrice", resourceCulture);
            }
        }
        
        public static string OrderValidation_OrderValidationTitle {
            get {
                return ResourceManager.GetString("OrderValidation_OrderValidationTitle", resourceCulture);
            }
        }
        
        public static string OrderView_Title {
            get {
                return ResourceManager.GetString("OrderView_Title", resourceCulture);
            }
        }
        
        public static string PasswordValidation_PasswordsMustMatch {
            get {
                return ResourceManager.GetString("PasswordValidation_PasswordsMustMatch", resourceCulture);
            }
        }
        
        public static string PaymentView_Balance {
            get {
                return ResourceManager.GetString("PaymentView_Balance", resourceCulture);
            }
        }
        
        public static string PaymentView_DepositTitle {
            get {
                return ResourceManager.GetString("PaymentView_DepositTitle", resourceCulture);
            }
        }
        
        public static string PaymentView_LinkInvalidLoginDescription {
            get {
                return ResourceManager.GetString("PaymentView_LinkInvalidLoginDescription", resourceCulture);
            }
        }
        
        public static string PaymentView_LinkLoadCancel {
            get {
                return ResourceManager.GetString("PaymentView_LinkLoadCancel", resourceCulture);
            }
        }
        
        public static string PaymentView_LinkLoadErrorDescription {
            get {
                return ResourceManager.GetString("PaymentView_LinkLoadErrorDescription", resourceCulture);
            }
        }
        
        public static string PaymentView_LinkLoadErrorTitle {
            get {
                return ResourceManager.GetString("PaymentView_LinkLoadErrorTitle", resourceCulture);
            }
        }
        
        public static string PaymentView_LinkLoadTitle {
            get {
                return ResourceManager.GetString("PaymentView_LinkLoadTitle", resourceCulture);
            }
        }
        
        public static string PaymentView_Title {
            get {
                return ResourceManager.GetString("PaymentView_Title", resourceCulture);
            }
        }
        
        public static string PaymentView_WithdrawTitle {
            get {
                return ResourceManager.GetString("PaymentView_WithdrawTitle", resourceCulture);
            }
        }
        
        public static string Obberio_SupportPhoneNumber {
            get {
                return ResourceManager.GetString("Obberio_SupportPhoneNumber", resourceCulture);
            }
        }
        
        public static string ObberioNetwork {
            get {
                return ResourceManager.GetString("ObberioNetwork", resourceCulture);
            }
        }
        
        public static string ObberioTermsView_NoActivityAlertMessage {
            get {
                return ResourceManager.GetString("ObberioTermsView_NoActivityAlertMessage", resourceCulture);
            }
        }
        
        public static string ObberioTermsView_NoActivityAlertTitle {
            get {
                return ResourceManager.GetString("ObberioTermsView_NoActivityAlertTitle", resourceCulture);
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
        
        public static string PersonalDetails_ValidationErrorsTitle {
            get {
                return ResourceManager.GetString("PersonalDetails_ValidationErrorsTitle", resourceCulture);
            }
        }
        
        public static string PhoneNumberValidation_ContainsCountryCodeMessage {
            get {
                return ResourceManager.GetString("PhoneNumberValidation_ContainsCountryCodeMessage", resourceCulture);
            }
        }
        
        public static string PhoneNumberValidation_ContainsCountryCodeTitle {
            get {
                return ResourceManager.GetString("PhoneNumberValidation_ContainsCountryCodeTitle", resourceCulture);
            }
        }
        
        public static string PhoneNumberValidation_MissingNumberMessage {
            get {
                return ResourceManager.GetString("PhoneNumberValidation_MissingNumberMessage", resourceCulture);
            }
        }
        
        public static string PhoneNumberValidation_MissingNumberTitle {
            get {
                return ResourceManager.GetString("PhoneNumberValidation_MissingNumberTitle", resourceCulture);
            }
        }
        
        public static string PicturePickerService_iOS_TakePhoto {
            get {
                return ResourceManager.GetString("PicturePickerService_iOS_TakePhoto", resourceCulture);
            }
        }
        
        public static string PicturePickerService_iOS_UseLibrary {
            get {
                return ResourceManager.GetString("PicturePickerService_iOS_UseLibrary", resourceCulture);
            }
        }
        
        public static string PicturePickerService_Prompt {
            get {
                return ResourceManager.GetString("PicturePickerService_Prompt", resourceCulture);
            }
        }
        
        public static string PositionsView_FollowATraderBtnTxt {
            get {
                return ResourceManager.GetString("PositionsView_FollowATraderBtnTxt", resourceCulture);
            }
        }
        
        public static string PositionsView_PlaceATradeBtnTxt {
            get {
                return ResourceManager.GetString("PositionsView_PlaceATradeBtnTxt", resourceCulture);
            }
        }
        
        public static string PositionsView_StartTradingTxt {
            get {
                return ResourceManager.GetString("PositionsView_StartTradingTxt", resourceCulture);
            }
        }
        
        public static string PositionsView_Title {
            get {
                return ResourceManager.GetString("PositionsView_Title", resourceCulture);
            }
        }
        
        public static string PositionView_You {
            get {
                return ResourceManager.GetString("PositionView_You", resourceCulture);
            }
        }
        
        public static string Pound_Sign {
            get {
                return ResourceManager.GetString("Pound_Sign", resourceCulture);
            }
        }
        
        public static string ProfileBadge_TradeAchievementsHeading {
            get {
                return ResourceManager.GetString("ProfileBadge_TradeAchievementsHeading", resourceCulture);
            }
        }
        
        public static string ProfileBadges_Message_BreakTheBank {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_BreakTheBank", resourceCulture);
            }
        }
        
        public static string ProfileBadges_Message_Century {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_Century", resourceCulture);
            }
        }
        
        public static string ProfileBadges_Message_DoubleTon {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_DoubleTon", resourceCulture);
            }
        }
        
        public static string ProfileBadges_Message_ExpertTrader {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_ExpertTrader", resourceCulture);
            }
        }
        
        public static string ProfileBadges_Message_HeavyWeight {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_HeavyWeight", resourceCulture);
            }
        }
        
        public static string ProfileBadges_Message_HighFive {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_HighFive", resourceCulture);
            }
        }
        
        public static string ProfileBadges_Message_Jackpot {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_Jackpot", resourceCulture);
            }
        }
    }
}
