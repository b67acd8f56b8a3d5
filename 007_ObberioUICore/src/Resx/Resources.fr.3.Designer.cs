namespace Obberio.UI.Core.Resx {
    internal partial class Resources_fr {

        internal static string AccountOptionsView_TradingCurrencyValidationError {
            get {
                return ResourceManager.GetString("AccountOptionsView_TradingCurrencyValidationError", resourceCulture);
            }
        }

        internal static string AddressValidation_PostCode {
            get {
                return ResourceManager.GetString("AddressValidation_PostCode", resourceCulture);
            }
        }

        internal static string TradingExperience_SpreadBettingExperience {
            get {
                return ResourceManager.GetString("TradingExperience_SpreadBettingExperience", resourceCulture);
            }
        }

        internal static string TradingExperience_CFDExperience {
            get {
                return ResourceManager.GetString("TradingExperience_CFDExperience", resourceCulture);
            }
        }

        internal static string TradingExperience_FXExperience {
            get {
                return ResourceManager.GetString("TradingExperience_FXExperience", resourceCulture);
            }
        }

        internal static string TradingExperience_SharesExperience {
            get {
                return ResourceManager.GetString("TradingExperience_SharesExperience", resourceCulture);
            }
        }

        internal static string TradingExperience_OptionsExperience {
            get {
                return ResourceManager.GetString("TradingExperience_OptionsExperience", resourceCulture);
            }
        }

        internal static string TradingExperience_SpreadBettingValidationError {
            get {
                return ResourceManager.GetString("TradingExperience_SpreadBettingValidationError", resourceCulture);
            }
        }

        internal static string TradingExperience_CFDValidationError {
            get {
                return ResourceManager.GetString("TradingExperience_CFDValidationError", resourceCulture);
            }
        }

        internal static string TradingExperience_FXValidationError {
            get {
                return ResourceManager.GetString("TradingExperience_FXValidationError", resourceCulture);
            }
        }

        internal static string TradingExperience_SharesValidationError {
            get {
                return ResourceManager.GetString("TradingExperience_SharesValidationError", resourceCulture);
            }
        }

        internal static string TradingExperience_OptionsValidationError {
            get {
                return ResourceManager.GetString("TradingExperience_OptionsValidationError", resourceCulture);
            }
        }

        internal static string TradingExperience_OccupationalExperience {
            get {
                return ResourceManager.GetString("TradingExperience_OccupationalExperience", resourceCulture);
            }
        }

        internal static string TradingExperience_Qualified {
            get {
                return ResourceManager.GetString("TradingExperience_Qualified", resourceCulture);
            }
        }

        internal static string TradingExperience_Never {
            get {
                return ResourceManager.GetString("TradingExperience_Never", resourceCulture);
            }
        }

        internal static string TradingExperience_Rarely {
            get {
                return ResourceManager.GetString("TradingExperience_Rarely", resourceCulture);
            }
        }

        internal static string TradingExperience_Ocassionally {
            get {
                return ResourceManager.GetString("TradingExperience_Ocassionally", resourceCulture);
            }
        }

        internal static string TradingExperience_Frequently {
            get {
                return ResourceManager.GetString("TradingExperience_Frequently", resourceCulture);
            }
        }

        internal static string EmploymentDetails_EmploymentStatusEmployed {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentStatusEmployed", resourceCulture);
            }
        }

        internal static string EmploymentDetails_EmploymentStatusSelfEmployed {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentStatusSelfEmployed", resourceCulture);
            }
        }

        internal static string EmploymentDetails_EmploymentStatusRetired {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentStatusRetired", resourceCulture);
            }
        }

        internal static string EmploymentDetails_EmploymentStatusUnemployed {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentStatusUnemployed", resourceCulture);
            }
        }

        internal static string EmploymentDetails_EmploymentStatusStudent {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentStatusStudent", resourceCulture);
            }
        }

        internal static string EmploymentDetails_EmploymentStatusOther {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentStatusOther", resourceCulture);
            }
        }

        internal static string EmploymentDetails_EmploymentStatus {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentStatus", resourceCulture);
            }
        }

        internal static string EmploymentDetails_EmploymentDescription {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentDescription", resourceCulture);
            }
        }

        internal static string EmploymentDetails_EmploymentDescription_Placeholder {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentDescription_Placeholder", resourceCulture);
            }
        }

        internal static string EmploymentDetails_EmployerNameAndAddress {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmployerNameAndAddress", resourceCulture);
            }
        }

        internal static string EmploymentDetails_EmploymentRegulated {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentRegulated", resourceCulture);
            }
        }

        internal static string EmploymentDetails_ComplianceOfficerEmail {
            get {
                return ResourceManager.GetString("EmploymentDetails_ComplianceOfficerEmail", resourceCulture);
            }
        }

        internal static string EmploymentDetails_Band0 {
            get {
                return ResourceManager.GetString("EmploymentDetails_Band0", resourceCulture);
            }
        }

        internal static string EmploymentDetails_Band1 {
            get {
                return ResourceManager.GetString("EmploymentDetails_Band1", resourceCulture);
            }
        }

        internal static string EmploymentDetails_Band2 {
            get {
                return ResourceManager.GetString("EmploymentDetails_Band2", resourceCulture);
            }
        }

        internal static string EmploymentDetails_Band3 {
            get {
                return ResourceManager.GetString("EmploymentDetails_Band3", resourceCulture);
            }
        }

        internal static string EmploymentDetails_Band4 {
            get {
                return ResourceManager.GetString("EmploymentDetails_Band4", resourceCulture);
            }
        }

        internal static string EmploymentDetails_Band5 {
            get {
                return ResourceManager.GetString("EmploymentDetails_Band5", resourceCulture);
            }
        }

        internal static string EmploymentDetails_Band6 {
            get {
                return ResourceManager.GetString("EmploymentDetails_Band6", resourceCulture);
            }
        }

        internal static string EmploymentDetails_Band7 {
            get {
                return ResourceManager.GetString("EmploymentDetails_Band7", resourceCulture);
            }
        }

        internal static string EmploymentDetails_Salary {
            get {
                return ResourceManager.GetString("EmploymentDetails_Salary", resourceCulture);
            }
        }

        internal static string EmploymentDetails_Savings {
            get {
                return ResourceManager.GetString("EmploymentDetails_Savings", resourceCulture);
            }
        }

        internal static string EmploymentDetails_EmploymentStatusValidationError {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentStatusValidationError", resourceCulture);
            }
        }

        internal static string EmploymentDetails_EmploymentDescriptionValidationError {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentDescriptionValidationError", resourceCulture);
            }
        }

        internal static string EmploymentDetails_EmployerNameAndAddressValidationError {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmployerNameAndAddressValidationError", resourceCulture);
            }
        }

        internal static string EmploymentDetails_ComplianceOfficerEmailValidationError {
            get {
                return ResourceManager.GetString("EmploymentDetails_ComplianceOfficerEmailValidationError", resourceCulture);
            }
        }

        internal static string EmploymentDetails_SalaryValidationError {
            get {
                return ResourceManager.GetString("EmploymentDetails_SalaryValidationError", resourceCulture);
            }
        }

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

        internal static string MarketInfoView_NoData {
            get {
                return ResourceManager.GetString("MarketInfoView_NoData", resourceCulture);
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
    }
}
