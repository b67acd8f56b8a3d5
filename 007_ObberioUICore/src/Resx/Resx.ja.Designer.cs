namespace Obberio.UI.Core.Resx {
    internal partial class Resources_ja {
        
        internal static string EmploymentDetails_SavingsValidationError {
            get {
                return ResourceManager.GetString("EmploymentDetails_SavingsValidationError", resourceCulture);
            }
        }

        internal static string LiveAccountSignUp_Complete {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_Complete", resourceCulture);
            }
        }
        
        internal static string MarketsView_Column_MarketName {
            get {
                return ResourceManager.GetString("MarketsView_Column_MarketName", resourceCulture);
            }
        }
        
        internal static string MarketsView_Column_PriceChange {
            get {
                return ResourceManager.GetString("MarketsView_Column_PriceChange", resourceCulture);
            }
        }
        
        internal static string MarketsView_Column_Sell {
            get {
                return ResourceManager.GetString("MarketsView_Column_Sell", resourceCulture);
            }
        }
        
        internal static string MarketsView_Column_Buy {
            get {
                return ResourceManager.GetString("MarketsView_Column_Buy", resourceCulture);
            }
        }

        internal static string MarketHistoryView_ChartIntervalDescription {
            get {
                return ResourceManager.GetString("MarketHistoryView_ChartIntervalDescription", resourceCulture);
            }
        }
        
        internal static string MarketHistoryView_ChartInterval {
            get {
                return ResourceManager.GetString("MarketHistoryView_ChartInterval", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_24HourMarket {
            get {
                return ResourceManager.GetString("MarketInfoView_24HourMarket", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_MarketHours {
            get {
                return ResourceManager.GetString("MarketInfoView_MarketHours", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_DailyBreaks {
            get {
                return ResourceManager.GetString("MarketInfoView_DailyBreaks", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_StartTime {
            get {
                return ResourceManager.GetString("MarketInfoView_StartTime", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_EndTime {
            get {
                return ResourceManager.GetString("MarketInfoView_EndTime", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_NoData {
            get {
                return ResourceManager.GetString("MarketInfoView_NoData", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_Expiry {
            get {
                return ResourceManager.GetString("MarketInfoView_Expiry", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_ExpiryBasis {
            get {
                return ResourceManager.GetString("MarketInfoView_ExpiryBasis", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_RiskUnit {
            get {
                return ResourceManager.GetString("MarketInfoView_RiskUnit", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_MinStake {
            get {
                return ResourceManager.GetString("MarketInfoView_MinStake", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_MaxStake {
            get {
                return ResourceManager.GetString("MarketInfoView_MaxStake", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_Margin {
            get {
                return ResourceManager.GetString("MarketInfoView_Margin", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_LowerBound {
            get {
                return ResourceManager.GetString("MarketInfoView_LowerBound", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_MarginFactor {
            get {
                return ResourceManager.GetString("MarketInfoView_MarginFactor", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_MarginFactorUnit {
            get {
                return ResourceManager.GetString("MarketInfoView_MarginFactorUnit", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_GraduatedStops {
            get {
                return ResourceManager.GetString("MarketInfoView_GraduatedStops", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_GraduatedStopsSetting {
            get {
                return ResourceManager.GetString("MarketInfoView_GraduatedStopsSetting", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_GraduatedStopsMandatory {
            get {
                return ResourceManager.GetString("MarketInfoView_GraduatedStopsMandatory", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_GraduatedStopsNotSupported {
            get {
                return ResourceManager.GetString("MarketInfoView_GraduatedStopsNotSupported", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_GraduatedStopsSupported {
            get {
                return ResourceManager.GetString("MarketInfoView_GraduatedStopsSupported", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_GraduatedStopsCharge {
            get {
                return ResourceManager.GetString("MarketInfoView_GraduatedStopsCharge", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_GraduatedStopsMinDistance {
            get {
                return ResourceManager.GetString("MarketInfoView_GraduatedStopsMinDistance", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_GraduatedStopsMinDistanceUnit {
            get {
                return ResourceManager.GetString("MarketInfoView_GraduatedStopsMinDistanceUnit", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_Spread {
            get {
                return ResourceManager.GetString("MarketInfoView_Spread", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_SpreadUnit {
            get {
                return ResourceManager.GetString("MarketInfoView_SpreadUnit", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_SpreadLowerLimit {
            get {
                return ResourceManager.GetString("MarketInfoView_SpreadLowerLimit", resourceCulture);
            }
        }
        
        internal static string MarketPriceBox_BuyPriceType {
            get {
                return ResourceManager.GetString("MarketPriceBox_BuyPriceType", resourceCulture);
            }
        }
        
        internal static string MarketPriceBox_SellPriceType {
            get {
                return ResourceManager.GetString("MarketPriceBox_SellPriceType", resourceCulture);
            }
        }

        internal static string TradeTicketView_ForceOpen {
            get {
                return ResourceManager.GetString("TradeTicketView_ForceOpen", resourceCulture);
            }
        }
        
        internal static string TradeTicketView_ForceOpen_Description {
            get {
                return ResourceManager.GetString("TradeTicketView_ForceOpen_Description", resourceCulture);
            }
        }

        internal static string TradeTicketView_TriggerPriceDistance {
            get {
                return ResourceManager.GetString("TradeTicketView_TriggerPriceDistance", resourceCulture);
            }
        }
        
        internal static string TradeTicketView_Quantity {
            get {
                return ResourceManager.GetString("TradeTicketView_Quantity", resourceCulture);
            }
        }
        
        internal static string TradeTicketView_FundsRequired {
            get {
                return ResourceManager.GetString("TradeTicketView_FundsRequired", resourceCulture);
            }
        }
        
        internal static string TradeTicketView_CurrencySymbol {
            get {
                return ResourceManager.GetString("TradeTicketView_CurrencySymbol", resourceCulture);
            }
        }
        
        internal static string TradeTicketView_Space {
            get {
                return ResourceManager.GetString("TradeTicketView_Space", resourceCulture);
            }
        }

        internal static string TradeTicketView_Stop {
            get {
                return ResourceManager.GetString("TradeTicketView_Stop", resourceCulture);
            }
        }
        
        internal static string TradeTicketView_Limit {
            get {
                return ResourceManager.GetString("TradeTicketView_Limit", resourceCulture);
            }
        }
        
        internal static string TradeTicketView_IsOrder {
            get {
                return ResourceManager.GetString("TradeTicketView_IsOrder", resourceCulture);
            }
        }
        
        internal static string TradeTicketView_OrderType {
            get {
                return ResourceManager.GetString("TradeTicketView_OrderType", resourceCulture);
            }
        }
        
        internal static string TradeTicketView_SelectOrderType {
            get {
                return ResourceManager.GetString("TradeTicketView_SelectOrderType", resourceCulture);
            }
        }

        internal static string TradeTicketView_Price {
            get {
                return ResourceManager.GetString("TradeTicketView_Price", resourceCulture);
            }
        }
        
        internal static string TradeTicketView_PlaceTrade {
            get {
                return ResourceManager.GetString("TradeTicketView_PlaceTrade", resourceCulture);
            }
        }
        
        internal static string TradeTicketView_PlaceOrder {
            get {
                return ResourceManager.GetString("TradeTicketView_PlaceOrder", resourceCulture);
            }
        }
        
        internal static string TradeTicketView_SourceTrade {
            get {
                return ResourceManager.GetString("TradeTicketView_SourceTrade", resourceCulture);
            }
        }

        internal static string EditTradeTicketView_Quantity {
            get {
                return ResourceManager.GetString("EditTradeTicketView_Quantity", resourceCulture);
            }
        }
        
        internal static string EditTradeTicketView_ProfitAndLoss {
            get {
                return ResourceManager.GetString("EditTradeTicketView_ProfitAndLoss", resourceCulture);
            }
        }
        
        internal static string EditTradeTicketView_TradePrice {
            get {
                return ResourceManager.GetString("EditTradeTicketView_TradePrice", resourceCulture);
            }
        }
        
        internal static string EditTradeTicketView_TriggerPrice {
            get {
                return ResourceManager.GetString("EditTradeTicketView_TriggerPrice", resourceCulture);
            }
        }
        
        internal static string EditTradeTicketView_EditPosition {
            get {
                return ResourceManager.GetString("EditTradeTicketView_EditPosition", resourceCulture);
            }
        }
        
        internal static string EditTradeTicketView_EditOrder {
            get {
                return ResourceManager.GetString("EditTradeTicketView_EditOrder", resourceCulture);
            }
        }

        internal static string FeedbackView_Title {
            get {
                return ResourceManager.GetString("FeedbackView_Title", resourceCulture);
            }
        }
        
        internal static string FeedbackView_Instruction {
            get {
                return ResourceManager.GetString("FeedbackView_Instruction", resourceCulture);
            }
        }
        
        internal static string FeedbackView_SubjectPlaceholder {
            get {
                return ResourceManager.GetString("FeedbackView_SubjectPlaceholder", resourceCulture);
            }
        }
        
        internal static string FeedbackView_MorePlaceholder {
            get {
                return ResourceManager.GetString("FeedbackView_MorePlaceholder", resourceCulture);
            }
        }
        
        internal static string FeedbackView_ConfirmCommand {
            get {
                return ResourceManager.GetString("FeedbackView_ConfirmCommand", resourceCulture);
            }
        }
        
        internal static string PaymentView_Title {
            get {
                return ResourceManager.GetString("PaymentView_Title", resourceCulture);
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
        
        internal static string PaymentView_WithdrawTitle {
            get {
                return ResourceManager.GetString("PaymentView_WithdrawTitle", resourceCulture);
            }
        }
        
        internal static string PaymentView_LinkLoadErrorTitle {
            get {
                return ResourceManager.GetString("PaymentView_LinkLoadErrorTitle", resourceCulture);
            }
        }
        
        internal static string PaymentView_LinkLoadErrorDescription {
            get {
                return ResourceManager.GetString("PaymentView_LinkLoadErrorDescription", resourceCulture);
            }
        }
        
        internal static string PaymentView_LinkInvalidLoginDescription {
            get {
                return ResourceManager.GetString("PaymentView_LinkInvalidLoginDescription", resourceCulture);
            }
        }
        
        internal static string PaymentView_LinkLoadTitle {
            get {
                return ResourceManager.GetString("PaymentView_LinkLoadTitle", resourceCulture);
            }
        }
        
        internal static string PaymentView_LinkLoadCancel {
            get {
                return ResourceManager.GetString("PaymentView_LinkLoadCancel", resourceCulture);
            }
        }

        internal static string Booking_UnableToCompleteInstructionTitle {
            get {
                return ResourceManager.GetString("Booking_UnableToCompleteInstructionTitle", resourceCulture);
            }
        }
        
        internal static string Booking_UnableToCloseTradeTitle {
            get {
                return ResourceManager.GetString("Booking_UnableToCloseTradeTitle", resourceCulture);
            }
        }
        
        internal static string Booking_UnableToCloseTradeMessage_InvalidQty {
            get {
                return ResourceManager.GetString("Booking_UnableToCloseTradeMessage_InvalidQty", resourceCulture);
            }
        }
        
        internal static string Booking_UnableToCloseTradeMessage {
            get {
                return ResourceManager.GetString("Booking_UnableToCloseTradeMessage", resourceCulture);
            }
        }

        internal static string SharedTradeViewModel_BookingErrorTitle {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_BookingErrorTitle", resourceCulture);
            }
        }
        
        internal static string SharedTradeViewModel_BookingErrorDescription {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_BookingErrorDescription", resourceCulture);
            }
        }
        
        internal static string SharedTradeViewModel_IndeterminateBookingTitle {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_IndeterminateBookingTitle", resourceCulture);
            }
        }
        
        internal static string SharedTradeViewModel_IndeterminateBookingDescription {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_IndeterminateBookingDescription", resourceCulture);
            }
        }
        
        internal static string SharedTradeViewModel_ConnectionErrorTitle {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_ConnectionErrorTitle", resourceCulture);
            }
        }
        
        internal static string SharedTradeViewModel_ConnectionErrorDescription {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_ConnectionErrorDescription", resourceCulture);
            }
        }
        
        internal static string SharedTradeViewModel_MissingMarketInfoTitle {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_MissingMarketInfoTitle", resourceCulture);
            }
        }
        
        internal static string SharedTradeViewModel_MissingMarketInfoDescription {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_MissingMarketInfoDescription", resourceCulture);
            }
        }

        internal static string TradeEditOrClosePositionViewModel_OrderEditCompleteTitle {
            get {
                return ResourceManager.GetString("TradeEditOrClosePositionViewModel_OrderEditCompleteTitle", resourceCulture);
            }
        }
        
        internal static string TradeEditOrClosePositionViewModel_OrderEditCompleteDescription {
            get {
                return ResourceManager.GetString("TradeEditOrClosePositionViewModel_OrderEditCompleteDescription", resourceCulture);
            }
        }
        
        internal static string TradeEditOrClosePositionViewModel_OrderEditFailureTitle {
            get {
                return ResourceManager.GetString("TradeEditOrClosePositionViewModel_OrderEditFailureTitle", resourceCulture);
            }
        }
        
        internal static string TradeEditOrClosePositionViewModel_OrderEditFailureDescription {
            get {
                return ResourceManager.GetString("TradeEditOrClosePositionViewModel_OrderEditFailureDescription", resourceCulture);
            }
        }
        
        internal static string TradeEditOrClosePositionViewModel_StopEditCompleteTitle {
            get {
                return ResourceManager.GetString("TradeEditOrClosePositionViewModel_StopEditCompleteTitle", resourceCulture);
            }
        }
        
        internal static string TradeEditOrClosePositionViewModel_StopEditCompleteDescription {
            get {
                return ResourceManager.GetString("TradeEditOrClosePositionViewModel_StopEditCompleteDescription", resourceCulture);
            }
        }
        
        internal static string TradeEditOrClosePositionViewModel_LimitEditCompleteTitle {
            get {
                return ResourceManager.GetString("TradeEditOrClosePositionViewModel_LimitEditCompleteTitle", resourceCulture);
            }
        }
        
        internal static string TradeEditOrClosePositionViewModel_LimitEditCompleteDescription {
            get {
                return ResourceManager.GetString("TradeEditOrClosePositionViewModel_LimitEditCompleteDescription", resourceCulture);
            }
        }
        
        internal static string TradeEditOrClosePositionViewModel_BothEditCompleteTitle {
            get {
                return ResourceManager.GetString("TradeEditOrClosePositionViewModel_BothEditCompleteTitle", resourceCulture);
            }
        }
        
        internal static string TradeEditOrClosePositionViewModel_BothEditCompleteDescription {
            get {
                return ResourceManager.GetString("TradeEditOrClosePositionViewModel_BothEditCompleteDescription", resourceCulture);
            }
        }

        internal static string OrderPositionsViewModel_FetchErrorTitle {
            get {
                return ResourceManager.GetString("OrderPositionsViewModel_FetchErrorTitle", resourceCulture);
            }
        }
        
        internal static string OrderPositionsViewModel_FetchErrorDescription {
            get {
                return ResourceManager.GetString("OrderPositionsViewModel_FetchErrorDescription", resourceCulture);
            }
        }

        internal static string ClosedPositionsViewModel_FetchErrorTitle {
            get {
                return ResourceManager.GetString("ClosedPositionsViewModel_FetchErrorTitle", resourceCulture);
            }
        }
        
        internal static string ClosedPositionsViewModel_FetchErrorDescription {
            get {
                return ResourceManager.GetString("ClosedPositionsViewModel_FetchErrorDescription", resourceCulture);
            }
        }

        internal static string OpenPositionsViewModel_FetchErrorTitle {
            get {
                return ResourceManager.GetString("OpenPositionsViewModel_FetchErrorTitle", resourceCulture);
            }
        }
        
        internal static string OpenPositionsViewModel_FetchErrorDescription {
            get {
                return ResourceManager.GetString("OpenPositionsViewModel_FetchErrorDescription", resourceCulture);
            }
        }
        
        internal static string OpenPositionsViewModel_CloseConfirmTitle {
            get {
                return ResourceManager.GetString("OpenPositionsViewModel_CloseConfirmTitle", resourceCulture);
            }
        }
        
        internal static string OpenPositionsViewModel_CloseConfirmDescription {
            get {
                return ResourceManager.GetString("OpenPositionsViewModel_CloseConfirmDescription", resourceCulture);
            }
        }
        
        internal static string OrderPositionsViewModel_CloseConfirmTitle {
            get {
                return ResourceManager.GetString("OrderPositionsViewModel_CloseConfirmTitle", resourceCulture);
            }
        }
        
        internal static string OrderPositionsViewModel_CloseConfirmDescription {
            get {
                return ResourceManager.GetString("OrderPositionsViewModel_CloseConfirmDescription", resourceCulture);
            }
        }
        
        internal static string OpenPositionsViewModel_PartCloseConfirmTitle {
            get {
                return ResourceManager.GetString("OpenPositionsViewModel_PartCloseConfirmTitle", resourceCulture);
            }
        }
        
        internal static string OpenPositionsViewModel_PartCloseConfirmDescription {
            get {
                return ResourceManager.GetString("OpenPositionsViewModel_PartCloseConfirmDescription", resourceCulture);
            }
        }
        
        internal static string SharedTradeViewModel_PositionOpenedTitle {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_PositionOpenedTitle", resourceCulture);
            }
        }
        
        internal static string SharedTradeViewModel_OrderCreatedTitle {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_OrderCreatedTitle", resourceCulture);
            }
        }
        
        internal static string SharedTradeViewModel_View {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_View", resourceCulture);
            }
        }
        
        internal static string SharedTradeViewModel_ViewPositions {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_ViewPositions", resourceCulture);
            }
        }

        internal static string BaseOpenGroupedPositionsViewModel_IndeterminateBookingTitle {
            get {
                return ResourceManager.GetString("BaseOpenGroupedPositionsViewModel_IndeterminateBookingTitle", resourceCulture);
            }
        }
        
        internal static string BaseOpenGroupedPositionsViewModel_IndeterminateBookingDescription {
            get {
                return ResourceManager.GetString("BaseOpenGroupedPositionsViewModel_IndeterminateBookingDescription", resourceCulture);
            }
        }
        
        internal static string GroupChatViewModel_IndeterminateBookingTitle {
            get {
                return ResourceManager.GetString("GroupChatViewModel_IndeterminateBookingTitle", resourceCulture);
            }
        }

        internal static string GroupChatViewModel_IndeterminateBookingDescription {
            get {
                return ResourceManager.GetString("GroupChatViewModel_IndeterminateBookingDescription", resourceCulture);
            }
        }

        internal static string BaseOpenGroupedPositionsViewModel_ActionSheetEdit {
            get {
                return ResourceManager.GetString("BaseOpenGroupedPositionsViewModel_ActionSheetEdit", resourceCulture);
            }
        }
        
        internal static string BaseOpenGroupedPositionsViewModel_ActionSheetClose {
            get {
                return ResourceManager.GetString("BaseOpenGroupedPositionsViewModel_ActionSheetClose", resourceCulture);
            }
        }
        
        internal static string BaseOpenGroupedPositionsViewModel_ActionSheetViewChart {
            get {
                return ResourceManager.GetString("BaseOpenGroupedPositionsViewModel_ActionSheetViewChart", resourceCulture);
            }
        }
        
        internal static string BaseOpenGroupedPositionsViewModel_ActionSheetPublish {
            get {
                return ResourceManager.GetString("BaseOpenGroupedPositionsViewModel_ActionSheetPublish", resourceCulture);
            }
        }
        
        internal static string BaseOpenGroupedPositionsViewModel_ClosedTradeDescription {
            get {
                return ResourceManager.GetString("BaseOpenGroupedPositionsViewModel_ClosedTradeDescription", resourceCulture);
            }
        }
        
        internal static string BaseOpenGroupedPositionsViewModel_CancelledOrderDescription {
            get {
                return ResourceManager.GetString("BaseOpenGroupedPositionsViewModel_CancelledOrderDescription", resourceCulture);
            }
        }
        
        internal static string OrderPositionsViewModel_ActionSheetPublish {
            get {
                return ResourceManager.GetString("OrderPositionsViewModel_ActionSheetPublish", resourceCulture);
            }
        }
        
        internal static string OrderPositionsViewModel_ActionSheetCancel {
            get {
                return ResourceManager.GetString("OrderPositionsViewModel_ActionSheetCancel", resourceCulture);
            }
        }

        internal static string TradeEditOrClosePageViewModel_IndeterminateBookingTitle {
            get {
                return ResourceManager.GetString("TradeEditOrClosePageViewModel_IndeterminateBookingTitle", resourceCulture);
            }
        }
        
        internal static string TradeEditOrClosePageViewModel_IndeterminateBookingDescription {
            get {
                return ResourceManager.GetString("TradeEditOrClosePageViewModel_IndeterminateBookingDescription", resourceCulture);
            }
        }

        internal static string LiveAccountFundsChecker_DepositFundsTitle {
            get {
                return ResourceManager.GetString("LiveAccountFundsChecker_DepositFundsTitle", resourceCulture);
            }
        }
        
        internal static string LiveAccountFundsChecker_DepositFundsMessage {
            get {
                return ResourceManager.GetString("LiveAccountFundsChecker_DepositFundsMessage", resourceCulture);
            }
        }
        
        internal static string ShareMarketCommand_ShareTitle {
            get {
                return ResourceManager.GetString("ShareMarketCommand_ShareTitle", resourceCulture);
            }
        }
        
        internal static string ShareMarketCommand_ShareChooserTitle {
            get {
                return ResourceManager.GetString("ShareMarketCommand_ShareChooserTitle", resourceCulture);
            }
        }
        
        internal static string ShareMarketCommand_ShareDescriptionFormatString {
            get {
                return ResourceManager.GetString("ShareMarketCommand_ShareDescriptionFormatString", resourceCulture);
            }
        }

        internal static string LiveAccountFundsChecker_DepositFundsOK {
            get {
                return ResourceManager.GetString("LiveAccountFundsChecker_DepositFundsOK", resourceCulture);
            }
        }
        
        internal static string ObberioTermsView_NoActivityAlertTitle {
            get {
                return ResourceManager.GetString("ObberioTermsView_NoActivityAlertTitle", resourceCulture);
            }
        }
        
        internal static string ObberioTermsView_NoActivityAlertMessage {
            get {
                return ResourceManager.GetString("ObberioTermsView_NoActivityAlertMessage", resourceCulture);
            }
        }

        internal static string pubsub_title {
            get {
                return ResourceManager.GetString("pubsub#title", resourceCulture);
            }
        }
        
        internal static string pubsub_description {
            get {
                return ResourceManager.GetString("pubsub#description", resourceCulture);
            }
        }
        
        internal static string GroupUpdate_MadeSpectator {
            get {
                return ResourceManager.GetString("GroupUpdate#MadeSpectator", resourceCulture);
            }
        }
        
        internal static string GroupUpdate_MadeNonSpectator {
            get {
                return ResourceManager.GetString("GroupUpdate#MadeNonSpectator", resourceCulture);
            }
        }
        
        internal static string GroupUpdate_MadeAdminEngaged {
            get {
                return ResourceManager.GetString("GroupUpdate#MadeAdminEngaged", resourceCulture);
            }
        }
        
        internal static string GroupUpdate_MadePublic {
            get {
                return ResourceManager.GetString("GroupUpdate#MadePublic", resourceCulture);
            }
        }
        
        internal static string GroupUpdate_MadePrivate {
            get {
                return ResourceManager.GetString("GroupUpdate#MadePrivate", resourceCulture);
            }
        }

        internal static string PublishToGroupView_Title {
            get {
                return ResourceManager.GetString("PublishToGroupView_Title", resourceCulture);
            }
        }

        internal static string PublishToGroupView_Button {
            get {
                return ResourceManager.GetString("PublishToGroupView_Button", resourceCulture);
            }
        }

        internal static string PublishToGroupView_Error_Title {
            get {
                return ResourceManager.GetString("PublishToGroupView_Error_Title", resourceCulture);
            }
        }
        
        internal static string PublishToGroupView_Error_Body {
            get {
                return ResourceManager.GetString("PublishToGroupView_Error_Body", resourceCulture);
            }
        }

        internal static string PublishToGroupView_Error_NotAllowedToPublish_Title {
            get {
                return ResourceManager.GetString("PublishToGroupView_Error_NotAllowedToPublish_Title", resourceCulture);
            }
        }
        
        internal static string PublishToGroupView_Error_NotAllowedToPublish {
            get {
                return ResourceManager.GetString("PublishToGroupView_Error_NotAllowedToPublish", resourceCulture);
            }
        }

        internal static string EnterGroupCodeViewModel_ErrorTitle {
            get {
                return ResourceManager.GetString("EnterGroupCodeViewModel_ErrorTitle", resourceCulture);
            }
        }
        
        internal static string EnterGroupCodeViewModel_ErrorBody {
            get {
                return ResourceManager.GetString("EnterGroupCodeViewModel_ErrorBody", resourceCulture);
            }
        }

        internal static string PublicGroupsListViewModel_DiscoverSplashOkErrorTitle {
            get {
                return ResourceManager.GetString("PublicGroupsListViewModel_DiscoverSplashOkErrorTitle", resourceCulture);
            }
        }
        
        internal static string PublicGroupsListViewModel_DiscoverSplashOkErrorBody {
            get {
                return ResourceManager.GetString("PublicGroupsListViewModel_DiscoverSplashOkErrorBody", resourceCulture);
            }
        }

        internal static string PublishToGroupView_NoGroupsSelected_Title {
            get {
                return ResourceManager.GetString("PublishToGroupView_NoGroupsSelected_Title", resourceCulture);
            }
        }
        
        internal static string PublicGroupsListViewModel_NoGroupsSelected {
            get {
                return ResourceManager.GetString("PublicGroupsListViewModel_NoGroupsSelected", resourceCulture);
            }
        }

        internal static string CannotLoadGroupDetails_ErrorTitle {
            get {
                return ResourceManager.GetString("CannotLoadGroupDetails_ErrorTitle", resourceCulture);
            }
        }
        
        internal static string CannotLoadGroupDetails_ErrorBody {
            get {
                return ResourceManager.GetString("CannotLoadGroupDetails_ErrorBody", resourceCulture);
            }
        }

        internal static string OnBoarding_Skip {
            get {
                return ResourceManager.GetString("OnBoarding_Skip", resourceCulture);
            }
        }
        
        internal static string OnBoarding_Next {
            get {
                return ResourceManager.GetString("OnBoarding_Next", resourceCulture);
            }
        }

        internal static string FollowTraders_StepNumber {
            get {
                return ResourceManager.GetString("FollowTraders_StepNumber", resourceCulture);
            }
        }
        
        internal static string FollowTraders_Title {
            get {
                return ResourceManager.GetString("FollowTraders_Title", resourceCulture);
            }
        }

        internal static string JoinGroup_StepNumber {
            get {
                return ResourceManager.GetString("JoinGroup_StepNumber", resourceCulture);
            }
        }
        
        internal static string JoinGroup_Title {
            get {
                return ResourceManager.GetString("JoinGroup_Title", resourceCulture);
            }
        }
        
        internal static string JoinGroup_Join {
            get {
                return ResourceManager.GetString("JoinGroup_Join", resourceCulture);
            }
        }

        internal static string SignUpTrade_StepNumber {
            get {
                return ResourceManager.GetString("SignUpTrade_StepNumber", resourceCulture);
            }
        }
        
        internal static string SignUpTrade_Title {
            get {
                return ResourceManager.GetString("SignUpTrade_Title", resourceCulture);
            }
        }
        
        internal static string SignUpTrade_CopyLabel {
            get {
                return ResourceManager.GetString("SignUpTrade_CopyLabel", resourceCulture);
            }
        }
        
        internal static string SignUpTrade_InverseLabel {
            get {
                return ResourceManager.GetString("SignUpTrade_InverseLabel", resourceCulture);
            }
        }
        
        internal static string SignUpTrade_Upgrade {
            get {
                return ResourceManager.GetString("SignUpTrade_Upgrade", resourceCulture);
            }
        }
        
        internal static string SignUpTrade_Done {
            get {
                return ResourceManager.GetString("SignUpTrade_Done", resourceCulture);
            }
        }

        internal static string SignUpEndView_Title {
            get {
                return ResourceManager.GetString("SignUpEndView_Title", resourceCulture);
            }
        }
        
        internal static string SignUpEndView_LiveAccount {
            get {
                return ResourceManager.GetString("SignUpEndView_LiveAccount", resourceCulture);
            }
        }
        
        internal static string SignUpEndView_ContinueDemo {
            get {
                return ResourceManager.GetString("SignUpEndView_ContinueDemo", resourceCulture);
            }
        }

        internal static string OnBoardingHomeView_Skip {
            get {
                return ResourceManager.GetString("OnBoardingHomeView_Skip", resourceCulture);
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
        
        internal static string OnBoardingHomeView_CreateGroup {
            get {
                return ResourceManager.GetString("OnBoardingHomeView_CreateGroup", resourceCulture);
            }
        }
        
        internal static string OnBoardingHomeView_ConnectFriends {
            get {
                return ResourceManager.GetString("OnBoardingHomeView_ConnectFriends", resourceCulture);
            }
        }

        internal static string LiveAccountPrompt_SignUp {
            get {
                return ResourceManager.GetString("LiveAccountPrompt_SignUp", resourceCulture);
            }
        }
        
        internal static string TradeCloseView_Quantity {
            get {
                return ResourceManager.GetString("TradeCloseView_Quantity", resourceCulture);
            }
        }
    }
}
