namespace Obberio.UI.Resources.Localization {
    internal partial class AppResources {
        
        internal static string TradeActionButton_ClosedTradeProfitText {
            get {
                return ResourceManager.GetString("TradeActionButton_ClosedTradeProfitText", resourceCulture);
            }
        }
        
        internal static string TradeActionButton_ClosedTradeText {
            get {
                return ResourceManager.GetString("TradeActionButton_ClosedTradeText", resourceCulture);
            }
        }
        
        internal static string TradeActionButton_CloseText {
            get {
                return ResourceManager.GetString("TradeActionButton_CloseText", resourceCulture);
            }
        }
        
        internal static string TradeActionButton_CopyText {
            get {
                return ResourceManager.GetString("TradeActionButton_CopyText", resourceCulture);
            }
        }
        
        internal static string TradeActionButton_EditText {
            get {
                return ResourceManager.GetString("TradeActionButton_EditText", resourceCulture);
            }
        }
        
        internal static string TradeActionButton_InverseText {
            get {
                return ResourceManager.GetString("TradeActionButton_InverseText", resourceCulture);
            }
        }
        
        internal static string TradeCloseView_CancelOrderBtn {
            get {
                return ResourceManager.GetString("TradeCloseView_CancelOrderBtn", resourceCulture);
            }
        }
        
        internal static string TradeCloseView_CloseTradeBtn {
            get {
                return ResourceManager.GetString("TradeCloseView_CloseTradeBtn", resourceCulture);
            }
        }
        
        internal static string TradeCloseView_CurrentPrice {
            get {
                return ResourceManager.GetString("TradeCloseView_CurrentPrice", resourceCulture);
            }
        }
        
        internal static string TradeCloseView_EntryPrice {
            get {
                return ResourceManager.GetString("TradeCloseView_EntryPrice", resourceCulture);
            }
        }
        
        internal static string TradeCloseView_GetMarketAlert_Message {
            get {
                return ResourceManager.GetString("TradeCloseView_GetMarketAlert_Message", resourceCulture);
            }
        }
        
        internal static string TradeCloseView_GetMarketAlert_Title {
            get {
                return ResourceManager.GetString("TradeCloseView_GetMarketAlert_Title", resourceCulture);
            }
        }
        
        internal static string TradeCloseView_Limit {
            get {
                return ResourceManager.GetString("TradeCloseView_Limit", resourceCulture);
            }
        }
        
        internal static string TradeCloseView_LimitProfitDefaultVal {
            get {
                return ResourceManager.GetString("TradeCloseView_LimitProfitDefaultVal", resourceCulture);
            }
        }
        
        internal static string TradeCloseView_PartCloseTradeBtn {
            get {
                return ResourceManager.GetString("TradeCloseView_PartCloseTradeBtn", resourceCulture);
            }
        }
        
        internal static string TradeCloseView_PL {
            get {
                return ResourceManager.GetString("TradeCloseView_PL", resourceCulture);
            }
        }
        
        internal static string TradeCloseView_Quantity {
            get {
                return ResourceManager.GetString("TradeCloseView_Quantity", resourceCulture);
            }
        }
        
        internal static string TradeCloseView_Stop {
            get {
                return ResourceManager.GetString("TradeCloseView_Stop", resourceCulture);
            }
        }
        
        internal static string TradeCloseView_StopLossDefaultVal {
            get {
                return ResourceManager.GetString("TradeCloseView_StopLossDefaultVal", resourceCulture);
            }
        }
        
        internal static string TradeCloseView_TriggerPrice {
            get {
                return ResourceManager.GetString("TradeCloseView_TriggerPrice", resourceCulture);
            }
        }
        
        internal static string TradeDetailView_CommentsHeader {
            get {
                return ResourceManager.GetString("TradeDetailView_CommentsHeader", resourceCulture);
            }
        }
        
        internal static string TradeDetailView_TitleFormatString {
            get {
                return ResourceManager.GetString("TradeDetailView_TitleFormatString", resourceCulture);
            }
        }
        
        internal static string TradeDetailView_TradeHistoryHeader {
            get {
                return ResourceManager.GetString("TradeDetailView_TradeHistoryHeader", resourceCulture);
            }
        }
        
        internal static string TradeDetailView_ViewComment {
            get {
                return ResourceManager.GetString("TradeDetailView_ViewComment", resourceCulture);
            }
        }
        
        internal static string TradeDetailView_ViewComments {
            get {
                return ResourceManager.GetString("TradeDetailView_ViewComments", resourceCulture);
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
        
        internal static string TradeDirectionNotSelected_Detail {
            get {
                return ResourceManager.GetString("TradeDirectionNotSelected_Detail", resourceCulture);
            }
        }
        
        internal static string TradeDirectionNotSelected_Title {
            get {
                return ResourceManager.GetString("TradeDirectionNotSelected_Title", resourceCulture);
            }
        }
        
        internal static string TradeEditOrClosePageViewModel_IndeterminateBookingDescription {
            get {
                return ResourceManager.GetString("TradeEditOrClosePageViewModel_IndeterminateBookingDescription", resourceCulture);
            }
        }
        
        internal static string TradeEditOrClosePageViewModel_IndeterminateBookingTitle {
            get {
                return ResourceManager.GetString("TradeEditOrClosePageViewModel_IndeterminateBookingTitle", resourceCulture);
            }
        }
        
        internal static string TradeEditOrClosePositionViewModel_BothEditCompleteDescription {
            get {
                return ResourceManager.GetString("TradeEditOrClosePositionViewModel_BothEditCompleteDescription", resourceCulture);
            }
        }
        
        internal static string TradeEditOrClosePositionViewModel_BothEditCompleteTitle {
            get {
                return ResourceManager.GetString("TradeEditOrClosePositionViewModel_BothEditCompleteTitle", resourceCulture);
            }
        }
        
        internal static string TradeEditOrClosePositionViewModel_LimitEditCompleteDescription {
            get {
                return ResourceManager.GetString("TradeEditOrClosePositionViewModel_LimitEditCompleteDescription", resourceCulture);
            }
        }
        
        internal static string TradeEditOrClosePositionViewModel_LimitEditCompleteTitle {
            get {
                return ResourceManager.GetString("TradeEditOrClosePositionViewModel_LimitEditCompleteTitle", resourceCulture);
            }
        }
        
        internal static string TradeEditOrClosePositionViewModel_OrderEditCompleteDescription {
            get {
                return ResourceManager.GetString("TradeEditOrClosePositionViewModel_OrderEditCompleteDescription", resourceCulture);
            }
        }
        
        internal static string TradeEditOrClosePositionViewModel_OrderEditCompleteTitle {
            get {
                return ResourceManager.GetString("TradeEditOrClosePositionViewModel_OrderEditCompleteTitle", resourceCulture);
            }
        }
        
        internal static string TradeEditOrClosePositionViewModel_OrderEditFailureDescription {
            get {
                return ResourceManager.GetString("TradeEditOrClosePositionViewModel_OrderEditFailureDescription", resourceCulture);
            }
        }
        
        internal static string TradeEditOrClosePositionViewModel_OrderEditFailureTitle {
            get {
                return ResourceManager.GetString("TradeEditOrClosePositionViewModel_OrderEditFailureTitle", resourceCulture);
            }
        }
        
        internal static string TradeEditOrClosePositionViewModel_StopEditCompleteDescription {
            get {
                return ResourceManager.GetString("TradeEditOrClosePositionViewModel_StopEditCompleteDescription", resourceCulture);
            }
        }
        
        internal static string TradeEditOrClosePositionViewModel_StopEditCompleteTitle {
            get {
                return ResourceManager.GetString("TradeEditOrClosePositionViewModel_StopEditCompleteTitle", resourceCulture);
            }
        }
        
        internal static string TradeItemView_AlertCancel {
            get {
                return ResourceManager.GetString("TradeItemView_AlertCancel", resourceCulture);
            }
        }
        
        internal static string TradeItemView_BrokerLink {
            get {
                return ResourceManager.GetString("TradeItemView_BrokerLink", resourceCulture);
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
        
        internal static string TradeListView_NoTrades {
            get {
                return ResourceManager.GetString("TradeListView_NoTrades", resourceCulture);
            }
        }
        
        internal static string TradeMsgView_Challenge {
            get {
                return ResourceManager.GetString("TradeMsgView_Challenge", resourceCulture);
            }
        }
        
        internal static string TradeMsgView_Close {
            get {
                return ResourceManager.GetString("TradeMsgView_Close", resourceCulture);
            }
        }
        
        internal static string TradeMsgView_Closed {
            get {
                return ResourceManager.GetString("TradeMsgView_Closed", resourceCulture);
            }
        }
        
        internal static string TradeMsgView_Copy {
            get {
                return ResourceManager.GetString("TradeMsgView_Copy", resourceCulture);
            }
        }
        
        internal static string TradeMsgView_Edit {
            get {
                return ResourceManager.GetString("TradeMsgView_Edit", resourceCulture);
            }
        }
        
        internal static string TradeMsgView_Or {
            get {
                return ResourceManager.GetString("TradeMsgView_Or", resourceCulture);
            }
        }
        
        internal static string TradeMsgView_Order {
            get {
                return ResourceManager.GetString("TradeMsgView_Order", resourceCulture);
            }
        }
        
        internal static string TraderPositionsView_ClosedPositions {
            get {
                return ResourceManager.GetString("TraderPositionsView_ClosedPositions", resourceCulture);
            }
        }
        
        internal static string TraderPositionsView_OpenPositions {
            get {
                return ResourceManager.GetString("TraderPositionsView_OpenPositions", resourceCulture);
            }
        }
        
        internal static string TraderPositionsView_Realised {
            get {
                return ResourceManager.GetString("TraderPositionsView_Realised", resourceCulture);
            }
        }
        
        internal static string TraderPositionsView_Unrealised {
            get {
                return ResourceManager.GetString("TraderPositionsView_Unrealised", resourceCulture);
            }
        }
        
        internal static string TradeTicketView_CurrencySymbol {
            get {
                return ResourceManager.GetString("TradeTicketView_CurrencySymbol", resourceCulture);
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
        
        internal static string TradeTicketView_FundsRequired {
            get {
                return ResourceManager.GetString("TradeTicketView_FundsRequired", resourceCulture);
            }
        }
        
        internal static string TradeTicketView_IsOrder {
            get {
                return ResourceManager.GetString("TradeTicketView_IsOrder", resourceCulture);
            }
        }
        
        internal static string TradeTicketView_Limit {
            get {
                return ResourceManager.GetString("TradeTicketView_Limit", resourceCulture);
            }
        }
        
        internal static string TradeTicketView_OrderType {
            get {
                return ResourceManager.GetString("TradeTicketView_OrderType", resourceCulture);
            }
        }
        
        internal static string TradeTicketView_PlaceOrder {
            get {
                return ResourceManager.GetString("TradeTicketView_PlaceOrder", resourceCulture);
            }
        }
        
        internal static string TradeTicketView_PlaceTrade {
            get {
                return ResourceManager.GetString("TradeTicketView_PlaceTrade", resourceCulture);
            }
        }
        
        internal static string TradeTicketView_Price {
            get {
                return ResourceManager.GetString("TradeTicketView_Price", resourceCulture);
            }
        }
        
        internal static string TradeTicketView_Quantity {
            get {
                return ResourceManager.GetString("TradeTicketView_Quantity", resourceCulture);
            }
        }
        
        internal static string TradeTicketView_SelectOrderType {
            get {
                return ResourceManager.GetString("TradeTicketView_SelectOrderType", resourceCulture);
            }
        }
        
        internal static string TradeTicketView_SourceTrade {
            get {
                return ResourceManager.GetString("TradeTicketView_SourceTrade", resourceCulture);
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
        
        internal static string TradeTicketView_TriggerPriceDistance {
            get {
                return ResourceManager.GetString("TradeTicketView_TriggerPriceDistance", resourceCulture);
            }
        }
        
        internal static string TradeWallFilter_CommentsOnlyFilter {
            get {
                return ResourceManager.GetString("TradeWallFilter_CommentsOnlyFilter", resourceCulture);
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
        
        internal static string TradingExperience_CFDExperience {
            get {
                return ResourceManager.GetString("TradingExperience_CFDExperience", resourceCulture);
            }
        }
        
        internal static string TradingExperience_CFDValidationError {
            get {
                return ResourceManager.GetString("TradingExperience_CFDValidationError", resourceCulture);
            }
        }
        
        internal static string TradingExperience_Frequently {
            get {
                return ResourceManager.GetString("TradingExperience_Frequently", resourceCulture);
            }
        }
        
        internal static string TradingExperience_FXExperience {
            get {
                return ResourceManager.GetString("TradingExperience_FXExperience", resourceCulture);
            }
        }
        
        internal static string TradingExperience_FXValidationError {
            get {
                return ResourceManager.GetString("TradingExperience_FXValidationError", resourceCulture);
            }
        }
        
        internal static string TradingExperience_Never {
            get {
                return ResourceManager.GetString("TradingExperience_Never", resourceCulture);
            }
        }
        
        internal static string TradingExperience_Ocassionally {
            get {
                return ResourceManager.GetString("TradingExperience_Ocassionally", resourceCulture);
            }
        }
        
        internal static string TradingExperience_OccupationalExperience {
            get {
                return ResourceManager.GetString("TradingExperience_OccupationalExperience", resourceCulture);
            }
        }
        
        internal static string TradingExperience_OptionsExperience {
            get {
                return ResourceManager.GetString("TradingExperience_OptionsExperience", resourceCulture);
            }
        }
        
        internal static string TradingExperience_OptionsValidationError {
            get {
                return ResourceManager.GetString("TradingExperience_OptionsValidationError", resourceCulture);
            }
        }
        
        internal static string TradingExperience_Qualified {
            get {
                return ResourceManager.GetString("TradingExperience_Qualified", resourceCulture);
            }
        }
        
        internal static string TradingExperience_Rarely {
            get {
                return ResourceManager.GetString("TradingExperience_Rarely", resourceCulture);
            }
        }
        
        internal static string TradingExperience_SharesExperience {
            get {
                return ResourceManager.GetString("TradingExperience_SharesExperience", resourceCulture);
            }
        }
        
        internal static string TradingExperience_SharesValidationError {
            get {
                return ResourceManager.GetString("TradingExperience_SharesValidationError", resourceCulture);
            }
        }
        
        internal static string TradingExperience_SpreadBettingExperience {
            get {
                return ResourceManager.GetString("TradingExperience_SpreadBettingExperience", resourceCulture);
            }
        }
        
        internal static string TradingExperience_SpreadBettingValidationError {
            get {
                return ResourceManager.GetString("TradingExperience_SpreadBettingValidationError", resourceCulture);
            }
        }
        
        internal static string TradingExperience_ValidationErrorsTitle {
            get {
                return ResourceManager.GetString("TradingExperience_ValidationErrorsTitle", resourceCulture);
            }
        }
        
        internal static string UnableToLoadOrder_Detail {
            get {
                return ResourceManager.GetString("UnableToLoadOrder_Detail", resourceCulture);
            }
        }
        
        internal static string UnableToLoadOrder_Title {
            get {
                return ResourceManager.GetString("UnableToLoadOrder_Title", resourceCulture);
            }
        }
        
        internal static string UnableToLoadPosition_Detail {
            get {
                return ResourceManager.GetString("UnableToLoadPosition_Detail", resourceCulture);
            }
        }
        
        internal static string UnableToLoadPosition_Title {
            get {
                return ResourceManager.GetString("UnableToLoadPosition_Title", resourceCulture);
            }
        }
        
        internal static string UnableToSendCode_Message {
            get {
                return ResourceManager.GetString("UnableToSendCode_Message", resourceCulture);
            }
        }
        
        internal static string UnableToSendCode_Title {
            get {
                return ResourceManager.GetString("UnableToSendCode_Title", resourceCulture);
            }
        }
        
        internal static string UnableToUpdatePosition_Detail {
            get {
                return ResourceManager.GetString("UnableToUpdatePosition_Detail", resourceCulture);
            }
        }
        
        internal static string UnableToUpdateTrade_Detail {
            get {
                return ResourceManager.GetString("UnableToUpdateTrade_Detail", resourceCulture);
            }
        }
        
        internal static string UnableToUpdateTrade_Title {
            get {
                return ResourceManager.GetString("UnableToUpdateTrade_Title", resourceCulture);
            }
        }
        
        internal static string Uncopy_Confirmation_Option1 {
            get {
                return ResourceManager.GetString("Uncopy_Confirmation_Option1", resourceCulture);
            }
        }
        
        internal static string Uncopy_Confirmation_Option2 {
            get {
                return ResourceManager.GetString("Uncopy_Confirmation_Option2", resourceCulture);
            }
        }
        
        internal static string Uncopy_Confirmation_Option3 {
            get {
                return ResourceManager.GetString("Uncopy_Confirmation_Option3", resourceCulture);
            }
        }
        
        internal static string Uncopy_Confirmation_Text {
            get {
                return ResourceManager.GetString("Uncopy_Confirmation_Text", resourceCulture);
            }
        }
        
        internal static string Uncopy_Confirmation_Title {
            get {
                return ResourceManager.GetString("Uncopy_Confirmation_Title", resourceCulture);
            }
        }
        
        internal static string Uncopy_Error_Description {
            get {
                return ResourceManager.GetString("Uncopy_Error_Description", resourceCulture);
            }
        }
        
        internal static string Uncopy_Success {
            get {
                return ResourceManager.GetString("Uncopy_Success", resourceCulture);
            }
        }
        
        internal static string Uncopy_Success_Mirror {
            get {
                return ResourceManager.GetString("Uncopy_Success_Mirror", resourceCulture);
            }
        }
        
        internal static string Uncopy_Success_Title {
            get {
                return ResourceManager.GetString("Uncopy_Success_Title", resourceCulture);
            }
        }
        
        internal static string Uncopy_Success_Title_Mirror {
            get {
                return ResourceManager.GetString("Uncopy_Success_Title_Mirror", resourceCulture);
            }
        }
        
        internal static string Uncopy_Text {
            get {
                return ResourceManager.GetString("Uncopy_Text", resourceCulture);
            }
        }
        
        internal static string UnfollowButton_Text {
            get {
                return ResourceManager.GetString("UnfollowButton_Text", resourceCulture);
            }
        }
        
        internal static string UnfollowButton_Text_IsBusy {
            get {
                return ResourceManager.GetString("UnfollowButton_Text_IsBusy", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_Buy_Description {
            get {
                return ResourceManager.GetString("UniversalTrade_Buy_Description", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_CancelText {
            get {
                return ResourceManager.GetString("UniversalTrade_CancelText", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_CloseText {
            get {
                return ResourceManager.GetString("UniversalTrade_CloseText", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_CommentsText {
            get {
                return ResourceManager.GetString("UniversalTrade_CommentsText", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_CommentText {
            get {
                return ResourceManager.GetString("UniversalTrade_CommentText", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_CopiedCountText {
            get {
                return ResourceManager.GetString("UniversalTrade_CopiedCountText", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_CopyBtnText {
            get {
                return ResourceManager.GetString("UniversalTrade_CopyBtnText", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_CopyPluralText {
            get {
                return ResourceManager.GetString("UniversalTrade_CopyPluralText", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_CopyText {
            get {
                return ResourceManager.GetString("UniversalTrade_CopyText", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_DemoAccount_Description {
            get {
                return ResourceManager.GetString("UniversalTrade_DemoAccount_Description", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_EditText {
            get {
                return ResourceManager.GetString("UniversalTrade_EditText", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_Entry_Description {
            get {
                return ResourceManager.GetString("UniversalTrade_Entry_Description", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_EventDescription_Cancelled {
            get {
                return ResourceManager.GetString("UniversalTrade_EventDescription_Cancelled", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_EventDescription_Closed {
            get {
                return ResourceManager.GetString("UniversalTrade_EventDescription_Closed", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_EventDescription_Filled {
            get {
                return ResourceManager.GetString("UniversalTrade_EventDescription_Filled", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_EventDescription_HitLimit {
            get {
                return ResourceManager.GetString("UniversalTrade_EventDescription_HitLimit", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_EventDescription_HitStop {
            get {
                return ResourceManager.GetString("UniversalTrade_EventDescription_HitStop", resourceCulture);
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
        
        internal static string UniversalTrade_EventDescription_Open {
            get {
                return ResourceManager.GetString("UniversalTrade_EventDescription_Open", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_EventDescription_OrderShared {
            get {
                return ResourceManager.GetString("UniversalTrade_EventDescription_OrderShared", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_EventDescription_OrderUpdated {
            get {
                return ResourceManager.GetString("UniversalTrade_EventDescription_OrderUpdated", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_EventDescription_PartClosed {
            get {
                return ResourceManager.GetString("UniversalTrade_EventDescription_PartClosed", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_EventDescription_Pending {
            get {
                return ResourceManager.GetString("UniversalTrade_EventDescription_Pending", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_EventDescription_Remaining {
            get {
                return ResourceManager.GetString("UniversalTrade_EventDescription_Remaining", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_EventDescription_Shared {
            get {
                return ResourceManager.GetString("UniversalTrade_EventDescription_Shared", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_EventDescription_TradeShared {
            get {
                return ResourceManager.GetString("UniversalTrade_EventDescription_TradeShared", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_EventDescription_Triggered {
            get {
                return ResourceManager.GetString("UniversalTrade_EventDescription_Triggered", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_EventDescription_UpdatedLimit {
            get {
                return ResourceManager.GetString("UniversalTrade_EventDescription_UpdatedLimit", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_EventDescription_UpdatedStop {
            get {
                return ResourceManager.GetString("UniversalTrade_EventDescription_UpdatedStop", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_ExitPrice_Description {
            get {
                return ResourceManager.GetString("UniversalTrade_ExitPrice_Description", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_InversesTextLabel {
            get {
                return ResourceManager.GetString("UniversalTrade_InversesTextLabel", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_InverseText {
            get {
                return ResourceManager.GetString("UniversalTrade_InverseText", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_InverseTextLabel {
            get {
                return ResourceManager.GetString("UniversalTrade_InverseTextLabel", resourceCulture);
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
        
        internal static string UniversalTrade_Limit_Description {
            get {
                return ResourceManager.GetString("UniversalTrade_Limit_Description", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_LiveAccount_Description {
            get {
                return ResourceManager.GetString("UniversalTrade_LiveAccount_Description", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_LivePrice_Description {
            get {
                return ResourceManager.GetString("UniversalTrade_LivePrice_Description", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_MarketSearchError_Message {
            get {
                return ResourceManager.GetString("UniversalTrade_MarketSearchError_Message", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_MarketSearchError_Title {
            get {
                return ResourceManager.GetString("UniversalTrade_MarketSearchError_Title", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_MoreTapped_Like {
            get {
                return ResourceManager.GetString("UniversalTrade_MoreTapped_Like", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_NoLimits {
            get {
                return ResourceManager.GetString("UniversalTrade_NoLimits", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_NoStops {
            get {
                return ResourceManager.GetString("UniversalTrade_NoStops", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_Sell_Description {
            get {
                return ResourceManager.GetString("UniversalTrade_Sell_Description", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_Stake_Description {
            get {
                return ResourceManager.GetString("UniversalTrade_Stake_Description", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_Status_Cancelled {
            get {
                return ResourceManager.GetString("UniversalTrade_Status_Cancelled", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_Status_Closed {
            get {
                return ResourceManager.GetString("UniversalTrade_Status_Closed", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_Status_Description {
            get {
                return ResourceManager.GetString("UniversalTrade_Status_Description", resourceCulture);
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
        
        internal static string UniversalTrade_Status_PartClosed {
            get {
                return ResourceManager.GetString("UniversalTrade_Status_PartClosed", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_Status_Pending {
            get {
                return ResourceManager.GetString("UniversalTrade_Status_Pending", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_Stop_Description {
            get {
                return ResourceManager.GetString("UniversalTrade_Stop_Description", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_TradeTapped_CancelOrder {
            get {
                return ResourceManager.GetString("UniversalTrade_TradeTapped_CancelOrder", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_TradeTapped_Close {
            get {
                return ResourceManager.GetString("UniversalTrade_TradeTapped_Close", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_TradeTapped_CommentOnOrder {
            get {
                return ResourceManager.GetString("UniversalTrade_TradeTapped_CommentOnOrder", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_TradeTapped_CommentOnTrade {
            get {
                return ResourceManager.GetString("UniversalTrade_TradeTapped_CommentOnTrade", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_TradeTapped_Copy {
            get {
                return ResourceManager.GetString("UniversalTrade_TradeTapped_Copy", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_TradeTapped_Edit {
            get {
                return ResourceManager.GetString("UniversalTrade_TradeTapped_Edit", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_TradeTapped_GoToMarket {
            get {
                return ResourceManager.GetString("UniversalTrade_TradeTapped_GoToMarket", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_TradeTapped_Inverse {
            get {
                return ResourceManager.GetString("UniversalTrade_TradeTapped_Inverse", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_TradeTapped_PublishToGroup {
            get {
                return ResourceManager.GetString("UniversalTrade_TradeTapped_PublishToGroup", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_TradeTapped_Title {
            get {
                return ResourceManager.GetString("UniversalTrade_TradeTapped_Title", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_Trigger_Description {
            get {
                return ResourceManager.GetString("UniversalTrade_Trigger_Description", resourceCulture);
            }
        }
        
        internal static string UnlinkExecutionAccountCommand_CopierWarning {
            get {
                return ResourceManager.GetString("UnlinkExecutionAccountCommand_CopierWarning", resourceCulture);
            }
        }
        
        internal static string UnlinkExecutionAccountCommand_OpenTradesError {
            get {
                return ResourceManager.GetString("UnlinkExecutionAccountCommand_OpenTradesError", resourceCulture);
            }
        }
        
        internal static string UnobservedTaskException_Description {
            get {
                return ResourceManager.GetString("UnobservedTaskException_Description", resourceCulture);
            }
        }
        
        internal static string UnobservedTaskException_Title {
            get {
                return ResourceManager.GetString("UnobservedTaskException_Title", resourceCulture);
            }
        }
        
        internal static string UnselectedSubscriptionTypeErrorMessage {
            get {
                return ResourceManager.GetString("UnselectedSubscriptionTypeErrorMessage", resourceCulture);
            }
        }
    }
}
