namespace Obberio.UI.Resources.Localization {
    internal partial class AppResources {
        
        internal static string AutoCopyView_Error_Title {
            get {
                return ResourceManager.GetString("AutoCopyView_Error_Title", resourceCulture);
            }
        }
        
        internal static string AutoCopyView_MoneyManagementType {
            get {
                return ResourceManager.GetString("AutoCopyView_MoneyManagementType", resourceCulture);
            }
        }
        
        internal static string AutoCopyView_RiskType {
            get {
                return ResourceManager.GetString("AutoCopyView_RiskType", resourceCulture);
            }
        }
        
        internal static string AutoCopyView_RiskType_PercentageRiskPerTradeByEquity {
            get {
                return ResourceManager.GetString("AutoCopyView_RiskType_PercentageRiskPerTradeByEquity", resourceCulture);
            }
        }
        
        internal static string AutoCopyView_RiskValue {
            get {
                return ResourceManager.GetString("AutoCopyView_RiskValue", resourceCulture);
            }
        }
        
        internal static string AutoCopyView_RiskValue_Info {
            get {
                return ResourceManager.GetString("AutoCopyView_RiskValue_Info", resourceCulture);
            }
        }
        
        internal static string AutoCopyView_Success {
            get {
                return ResourceManager.GetString("AutoCopyView_Success", resourceCulture);
            }
        }

        internal static string AutoCopyView_Success_Text {
            get {
                return ResourceManager.GetString("AutoCopyView_Success_Text", resourceCulture);
            }
        }
        
        internal static string AutoCopyViewModel_Success_Maxdrawdown {
            get {
                return ResourceManager.GetString("AutoCopyViewModel_Success_Maxdrawdown", resourceCulture);
            }
        }
        
        internal static string AutoLoginPrompt_Enable {
            get {
                return ResourceManager.GetString("AutoLoginPrompt_Enable", resourceCulture);
            }
        }
        
        internal static string AutoLoginPrompt_Message {
            get {
                return ResourceManager.GetString("AutoLoginPrompt_Message", resourceCulture);
            }
        }
        
        internal static string AutoLoginPrompt_Title {
            get {
                return ResourceManager.GetString("AutoLoginPrompt_Title", resourceCulture);
            }
        }
        
        internal static string AvailableFundsView_AvailableMarginDescription {
            get {
                return ResourceManager.GetString("AvailableFundsView_AvailableMarginDescription", resourceCulture);
            }
        }
        
        internal static string AvailableFundsView_BalanceDescription {
            get {
                return ResourceManager.GetString("AvailableFundsView_BalanceDescription", resourceCulture);
            }
        }
        
        internal static string AvailableFundsView_EquityDescription {
            get {
                return ResourceManager.GetString("AvailableFundsView_EquityDescription", resourceCulture);
            }
        }
        
        internal static string AvailableFundsView_NegativeMarginDescription {
            get {
                return ResourceManager.GetString("AvailableFundsView_NegativeMarginDescription", resourceCulture);
            }
        }
        
        internal static string AvailableFundsView_ProfitDescription {
            get {
                return ResourceManager.GetString("AvailableFundsView_ProfitDescription", resourceCulture);
            }
        }
        
        internal static string AvailableFundsView_UsedMarginDescription {
            get {
                return ResourceManager.GetString("AvailableFundsView_UsedMarginDescription", resourceCulture);
            }
        }
        
        internal static string BaseOpenGroupedPositionsViewModel_ActionSheetClose {
            get {
                return ResourceManager.GetString("BaseOpenGroupedPositionsViewModel_ActionSheetClose", resourceCulture);
            }
        }
        
        internal static string BaseOpenGroupedPositionsViewModel_ActionSheetEdit {
            get {
                return ResourceManager.GetString("BaseOpenGroupedPositionsViewModel_ActionSheetEdit", resourceCulture);
            }
        }
        
        internal static string BaseOpenGroupedPositionsViewModel_ActionSheetPublish {
            get {
                return ResourceManager.GetString("BaseOpenGroupedPositionsViewModel_ActionSheetPublish", resourceCulture);
            }
        }
        
        internal static string BaseOpenGroupedPositionsViewModel_ActionSheetViewChart {
            get {
                return ResourceManager.GetString("BaseOpenGroupedPositionsViewModel_ActionSheetViewChart", resourceCulture);
            }
        }
        
        internal static string BaseOpenGroupedPositionsViewModel_CancelledOrderDescription {
            get {
                return ResourceManager.GetString("BaseOpenGroupedPositionsViewModel_CancelledOrderDescription", resourceCulture);
            }
        }
        
        internal static string BaseOpenGroupedPositionsViewModel_ClosedTradeDescription {
            get {
                return ResourceManager.GetString("BaseOpenGroupedPositionsViewModel_ClosedTradeDescription", resourceCulture);
            }
        }
        
        internal static string BaseOpenGroupedPositionsViewModel_IndeterminateBookingDescription {
            get {
                return ResourceManager.GetString("BaseOpenGroupedPositionsViewModel_IndeterminateBookingDescription", resourceCulture);
            }
        }
        
        internal static string BaseOpenGroupedPositionsViewModel_IndeterminateBookingTitle {
            get {
                return ResourceManager.GetString("BaseOpenGroupedPositionsViewModel_IndeterminateBookingTitle", resourceCulture);
            }
        }
        
        internal static string BetfairOAuthLinked_Alert_Description {
            get {
                return ResourceManager.GetString("BetfairOAuthLinked_Alert_Description", resourceCulture);
            }
        }
        
        internal static string BetfairOAuthLinked_Alert_Title {
            get {
                return ResourceManager.GetString("BetfairOAuthLinked_Alert_Title", resourceCulture);
            }
        }
        
        internal static string BillingAddressView_Address1 {
            get {
                return ResourceManager.GetString("BillingAddressView_Address1", resourceCulture);
            }
        }
        
        internal static string BillingAddressView_Address2 {
            get {
                return ResourceManager.GetString("BillingAddressView_Address2", resourceCulture);
            }
        }
        
        internal static string BillingAddressView_City {
            get {
                return ResourceManager.GetString("BillingAddressView_City", resourceCulture);
            }
        }
        
        internal static string BillingAddressView_Country {
            get {
                return ResourceManager.GetString("BillingAddressView_Country", resourceCulture);
            }
        }
        
        internal static string BillingAddressView_Description {
            get {
                return ResourceManager.GetString("BillingAddressView_Description", resourceCulture);
            }
        }
        
        internal static string BillingAddressView_Postcode {
            get {
                return ResourceManager.GetString("BillingAddressView_Postcode", resourceCulture);
            }
        }
        
        internal static string BindablePickerWithLabel_SelectPrompt {
            get {
                return ResourceManager.GetString("BindablePickerWithLabel_SelectPrompt", resourceCulture);
            }
        }
        
        internal static string Booking_UnableToCloseTradeMessage {
            get {
                return ResourceManager.GetString("Booking_UnableToCloseTradeMessage", resourceCulture);
            }
        }
        
        internal static string Booking_UnableToCloseTradeMessage_InvalidQty {
            get {
                return ResourceManager.GetString("Booking_UnableToCloseTradeMessage_InvalidQty", resourceCulture);
            }
        }
        
        internal static string Booking_UnableToCloseTradeTitle {
            get {
                return ResourceManager.GetString("Booking_UnableToCloseTradeTitle", resourceCulture);
            }
        }
        
        internal static string Booking_UnableToCompleteInstructionTitle {
            get {
                return ResourceManager.GetString("Booking_UnableToCompleteInstructionTitle", resourceCulture);
            }
        }
        
        internal static string BottomButtonView_Next {
            get {
                return ResourceManager.GetString("BottomButtonView_Next", resourceCulture);
            }
        }
        
        internal static string BottomButtonView_Save {
            get {
                return ResourceManager.GetString("BottomButtonView_Save", resourceCulture);
            }
        }
        
        internal static string Broker_Partnership {
            get {
                return ResourceManager.GetString("Broker_Partnership", resourceCulture);
            }
        }
        
        internal static string Broker_Profitability {
            get {
                return ResourceManager.GetString("Broker_Profitability", resourceCulture);
            }
        }
        
        internal static string Broker_WhiteLabelReference {
            get {
                return ResourceManager.GetString("Broker_WhiteLabelReference", resourceCulture);
            }
        }
        
        internal static string BrokerLogin_Header {
            get {
                return ResourceManager.GetString("BrokerLogin_Header", resourceCulture);
            }
        }
        
        internal static string BrokerLoginView_CreateAccount {
            get {
                return ResourceManager.GetString("BrokerLoginView_CreateAccount", resourceCulture);
            }
        }
        
        internal static string BrokerLoginView_ExceptionTimeOut_Label {
            get {
                return ResourceManager.GetString("BrokerLoginView_ExceptionTimeOut_Label", resourceCulture);
            }
        }
        
        internal static string BrokerLoginView_ExceptionTimeOut_Message {
            get {
                return ResourceManager.GetString("BrokerLoginView_ExceptionTimeOut_Message", resourceCulture);
            }
        }
        
        internal static string BrokerLoginView_ExecutionProvidersPlaceholder {
            get {
                return ResourceManager.GetString("BrokerLoginView_ExecutionProvidersPlaceholder", resourceCulture);
            }
        }
        
        internal static string BrokerLoginView_HasKycConsent_Label {
            get {
                return ResourceManager.GetString("BrokerLoginView_HasKycConsent_Label", resourceCulture);
            }
        }
        
        internal static string BrokerLoginView_NoAccount {
            get {
                return ResourceManager.GetString("BrokerLoginView_NoAccount", resourceCulture);
            }
        }
        
        internal static string BrokerLoginView_SelectBrokerPlaceholder {
            get {
                return ResourceManager.GetString("BrokerLoginView_SelectBrokerPlaceholder", resourceCulture);
            }
        }
        
        internal static string BrokerLoginView_SupportContact {
            get {
                return ResourceManager.GetString("BrokerLoginView_SupportContact", resourceCulture);
            }
        }
        
        internal static string BrokerLoginView_SupportContactUri {
            get {
                return ResourceManager.GetString("BrokerLoginView_SupportContactUri", resourceCulture);
            }
        }
        
        internal static string BrokerView_Bahamas {
            get {
                return ResourceManager.GetString("BrokerView_Bahamas", resourceCulture);
            }
        }
        
        internal static string BrokerView_DemoAccountActivateTitle {
            get {
                return ResourceManager.GetString("BrokerView_DemoAccountActivateTitle", resourceCulture);
            }
        }
        
        internal static string BrokerView_DemoAccountMessage {
            get {
                return ResourceManager.GetString("BrokerView_DemoAccountMessage", resourceCulture);
            }
        }
        
        internal static string BrokerView_DemoAccountSuccess {
            get {
                return ResourceManager.GetString("BrokerView_DemoAccountSuccess", resourceCulture);
            }
        }
        
        internal static string BrokerView_PickerTitle {
            get {
                return ResourceManager.GetString("BrokerView_PickerTitle", resourceCulture);
            }
        }
        
        internal static string BrokerView_RiskWarning_CFD {
            get {
                return ResourceManager.GetString("BrokerView_RiskWarning_CFD", resourceCulture);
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
        
        internal static string BrokerView_SupportText {
            get {
                return ResourceManager.GetString("BrokerView_SupportText", resourceCulture);
            }
        }
        
        internal static string BrokerView_Title {
            get {
                return ResourceManager.GetString("BrokerView_Title", resourceCulture);
            }
        }
        
        internal static string BrokerView_UK {
            get {
                return ResourceManager.GetString("BrokerView_UK", resourceCulture);
            }
        }
        
        internal static string BrokerView_UseDemoAccount {
            get {
                return ResourceManager.GetString("BrokerView_UseDemoAccount", resourceCulture);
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
        
        internal static string CannotLoadGroupDetails_ErrorBody {
            get {
                return ResourceManager.GetString("CannotLoadGroupDetails_ErrorBody", resourceCulture);
            }
        }
        
        internal static string CannotLoadGroupDetails_ErrorTitle {
            get {
                return ResourceManager.GetString("CannotLoadGroupDetails_ErrorTitle", resourceCulture);
            }
        }
        
        internal static string CardDetailsView_card_declined {
            get {
                return ResourceManager.GetString("CardDetailsView_card_declined", resourceCulture);
            }
        }
        
        internal static string CardDetailsView_CardNumber {
            get {
                return ResourceManager.GetString("CardDetailsView_CardNumber", resourceCulture);
            }
        }
        
        internal static string CardDetailsView_Cvc {
            get {
                return ResourceManager.GetString("CardDetailsView_Cvc", resourceCulture);
            }
        }
        
        internal static string CardDetailsView_Description {
            get {
                return ResourceManager.GetString("CardDetailsView_Description", resourceCulture);
            }
        }
        
        internal static string CardDetailsView_ErrorDescription {
            get {
                return ResourceManager.GetString("CardDetailsView_ErrorDescription", resourceCulture);
            }
        }
        
        internal static string CardDetailsView_expired_card {
            get {
                return ResourceManager.GetString("CardDetailsView_expired_card", resourceCulture);
            }
        }
        
        internal static string CardDetailsView_Expiry {
            get {
                return ResourceManager.GetString("CardDetailsView_Expiry", resourceCulture);
            }
        }
        
        internal static string CardDetailsView_ExpiryMonth {
            get {
                return ResourceManager.GetString("CardDetailsView_ExpiryMonth", resourceCulture);
            }
        }
        
        internal static string CardDetailsView_ExpiryYear {
            get {
                return ResourceManager.GetString("CardDetailsView_ExpiryYear", resourceCulture);
            }
        }
        
        internal static string CardDetailsView_incorrect_cvc {
            get {
                return ResourceManager.GetString("CardDetailsView_incorrect_cvc", resourceCulture);
            }
        }
        
        internal static string CardDetailsView_incorrect_number {
            get {
                return ResourceManager.GetString("CardDetailsView_incorrect_number", resourceCulture);
            }
        }
        
        internal static string CardDetailsView_incorrect_zip {
            get {
                return ResourceManager.GetString("CardDetailsView_incorrect_zip", resourceCulture);
            }
        }
        
        internal static string CardDetailsView_invalid_cvc {
            get {
                return ResourceManager.GetString("CardDetailsView_invalid_cvc", resourceCulture);
            }
        }
        
        internal static string CardDetailsView_invalid_expiry_month {
            get {
                return ResourceManager.GetString("CardDetailsView_invalid_expiry_month", resourceCulture);
            }
        }
        
        internal static string CardDetailsView_invalid_expiry_year {
            get {
                return ResourceManager.GetString("CardDetailsView_invalid_expiry_year", resourceCulture);
            }
        }
        
        internal static string CardDetailsView_invalid_number {
            get {
                return ResourceManager.GetString("CardDetailsView_invalid_number", resourceCulture);
            }
        }
        
        internal static string CardDetailsView_invalid_swipe_data {
            get {
                return ResourceManager.GetString("CardDetailsView_invalid_swipe_data", resourceCulture);
            }
        }
        
        internal static string CardDetailsView_missing {
            get {
                return ResourceManager.GetString("CardDetailsView_missing", resourceCulture);
            }
        }
        
        internal static string CardDetailsView_NameOnCard {
            get {
                return ResourceManager.GetString("CardDetailsView_NameOnCard", resourceCulture);
            }
        }
        
        internal static string CardDetailsView_processing_error {
            get {
                return ResourceManager.GetString("CardDetailsView_processing_error", resourceCulture);
            }
        }
        
        internal static string CardDetailsViewModelValidator_ExpiryDateError {
            get {
                return ResourceManager.GetString("CardDetailsViewModelValidator_ExpiryDateError", resourceCulture);
            }
        }
        
        internal static string CarouselView_AlreadyHaveAnAccount {
            get {
                return ResourceManager.GetString("CarouselView_AlreadyHaveAnAccount", resourceCulture);
            }
        }
        
        internal static string CarouselView_CarouselTitle {
            get {
                return ResourceManager.GetString("CarouselView_CarouselTitle", resourceCulture);
            }
        }
        
        internal static string CarouselView_CreateAccount {
            get {
                return ResourceManager.GetString("CarouselView_CreateAccount", resourceCulture);
            }
        }
        
        internal static string CarouselView_SignUp {
            get {
                return ResourceManager.GetString("CarouselView_SignUp", resourceCulture);
            }
        }
        
        internal static string CategoryListView_SearchError {
            get {
                return ResourceManager.GetString("CategoryListView_SearchError", resourceCulture);
            }
        }
        
        internal static string CategoryListView_SearchInstruction {
            get {
                return ResourceManager.GetString("CategoryListView_SearchInstruction", resourceCulture);
            }
        }
        
        internal static string CategoryListView_Title {
            get {
                return ResourceManager.GetString("CategoryListView_Title", resourceCulture);
            }
        }
        
        internal static string CategoryListView_WatchlistButton {
            get {
                return ResourceManager.GetString("CategoryListView_WatchlistButton", resourceCulture);
            }
        }
        
        internal static string ChargeFeeViewModel_ErrorProcessingMessage {
            get {
                return ResourceManager.GetString("ChargeFeeViewModel_ErrorProcessingMessage", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_AbortSignals_Body {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_AbortSignals_Body", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_AbortSignals_Title {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_AbortSignals_Title", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_CopyTrades {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_CopyTrades", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_DuplicateAcccount_Description {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_DuplicateAcccount_Description", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_DuplicateAcccount_Title {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_DuplicateAcccount_Title", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_ExecutionAccountAccessException_Body {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_ExecutionAccountAccessException_Body", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_ExecutionAccountAccessException_Title {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_ExecutionAccountAccessException_Title", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_InvalidExecutionAcccount_Description {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_InvalidExecutionAcccount_Description", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_InvalidExecutionAcccount_Title {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_InvalidExecutionAcccount_Title", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_IsChangedAccount_Body {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_IsChangedAccount_Body", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_IsChangedAccount_Title {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_IsChangedAccount_Title", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_NoAccounts {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_NoAccounts", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_Prompt {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_Prompt", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_PromptTitle {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_PromptTitle", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_ProvideSignals {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_ProvideSignals", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_SelectAccountBelow {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_SelectAccountBelow", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_SelectCopierOrSignalProvider {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_SelectCopierOrSignalProvider", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_SignalProviderHasCopiersException_Body {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_SignalProviderHasCopiersException_Body", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_SignalProviderHasCopiersException_Title {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_SignalProviderHasCopiersException_Title", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_SuccessLinkAccount {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_SuccessLinkAccount", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_SuccessTitle {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_SuccessTitle", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_Title {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_Title", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_UnknownError_Description {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_UnknownError_Description", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_UnknownError_Title {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_UnknownError_Title", resourceCulture);
            }
        }
        
        internal static string ClosedPositionsView_EmptySubtitle {
            get {
                return ResourceManager.GetString("ClosedPositionsView_EmptySubtitle", resourceCulture);
            }
        }
        
        internal static string ClosedPositionsView_EmptyTitle {
            get {
                return ResourceManager.GetString("ClosedPositionsView_EmptyTitle", resourceCulture);
            }
        }
        
        internal static string ClosedPositionsView_StartTrading {
            get {
                return ResourceManager.GetString("ClosedPositionsView_StartTrading", resourceCulture);
            }
        }
        
        internal static string ClosedPositionsView_Title {
            get {
                return ResourceManager.GetString("ClosedPositionsView_Title", resourceCulture);
            }
        }
        
        internal static string ClosedPositionsViewModel_FetchErrorDescription {
            get {
                return ResourceManager.GetString("ClosedPositionsViewModel_FetchErrorDescription", resourceCulture);
            }
        }
        
        internal static string ClosedPositionsViewModel_FetchErrorTitle {
            get {
                return ResourceManager.GetString("ClosedPositionsViewModel_FetchErrorTitle", resourceCulture);
            }
        }
        
        internal static string Comments_CouldNotPostComment {
            get {
                return ResourceManager.GetString("Comments_CouldNotPostComment", resourceCulture);
            }
        }
        
        internal static string Confirm_EditCopy_Text {
            get {
                return ResourceManager.GetString("Confirm_EditCopy_Text", resourceCulture);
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
        
        internal static string ConnectContactsView_ObberioHeading {
            get {
                return ResourceManager.GetString("ConnectContactsView_ObberioHeading", resourceCulture);
            }
        }
        
        internal static string ConnectContactsView_Title {
            get {
                return ResourceManager.GetString("ConnectContactsView_Title", resourceCulture);
            }
        }
        
        internal static string ContactPickerService_Permission_DialogMessage {
            get {
                return ResourceManager.GetString("ContactPickerService_Permission_DialogMessage", resourceCulture);
            }
        }
        
        internal static string ContactPickerService_Permission_DialogTitle {
            get {
                return ResourceManager.GetString("ContactPickerService_Permission_DialogTitle", resourceCulture);
            }
        }
        
        internal static string ContactView_Feedback {
            get {
                return ResourceManager.GetString("ContactView_Feedback", resourceCulture);
            }
        }
        
        internal static string ContactView_Introduction {
            get {
                return ResourceManager.GetString("ContactView_Introduction", resourceCulture);
            }
        }
        
        internal static string ContactView_SupportInfoDetail1 {
            get {
                return ResourceManager.GetString("ContactView_SupportInfoDetail1", resourceCulture);
            }
        }
        
        internal static string ContactView_SupportInfoDetail2 {
            get {
                return ResourceManager.GetString("ContactView_SupportInfoDetail2", resourceCulture);
            }
        }
        
        internal static string ContactView_SupportInfoDetail2_WhiteLabel {
            get {
                return ResourceManager.GetString("ContactView_SupportInfoDetail2_WhiteLabel", resourceCulture);
            }
        }
        
        internal static string ContactView_SupportInfoDetail3 {
            get {
                return ResourceManager.GetString("ContactView_SupportInfoDetail3", resourceCulture);
            }
        }
        
        internal static string ContactView_SupportInfoDetail3_WhiteLabel {
            get {
                return ResourceManager.GetString("ContactView_SupportInfoDetail3_WhiteLabel", resourceCulture);
            }
        }
        
        internal static string ContactView_SupportInfoDetail4 {
            get {
                return ResourceManager.GetString("ContactView_SupportInfoDetail4", resourceCulture);
            }
        }
        
        internal static string ContactView_SupportInfoDetail4_WhiteLabel {
            get {
                return ResourceManager.GetString("ContactView_SupportInfoDetail4_WhiteLabel", resourceCulture);
            }
        }
        
        internal static string ContactView_SupportInfoTitle1 {
            get {
                return ResourceManager.GetString("ContactView_SupportInfoTitle1", resourceCulture);
            }
        }
        
        internal static string ContactView_SupportInfoTitle2 {
            get {
                return ResourceManager.GetString("ContactView_SupportInfoTitle2", resourceCulture);
            }
        }
        
        internal static string ContactView_SupportInfoTitle3 {
            get {
                return ResourceManager.GetString("ContactView_SupportInfoTitle3", resourceCulture);
            }
        }
        
        internal static string ContactView_SupportInfoTitle4 {
            get {
                return ResourceManager.GetString("ContactView_SupportInfoTitle4", resourceCulture);
            }
        }
        
        internal static string ContactView_SupportInfoUri1 {
            get {
                return ResourceManager.GetString("ContactView_SupportInfoUri1", resourceCulture);
            }
        }
        
        internal static string ContactView_SupportInfoUri2 {
            get {
                return ResourceManager.GetString("ContactView_SupportInfoUri2", resourceCulture);
            }
        }
        
        internal static string ContactView_SupportInfoUri2_WhiteLabel {
            get {
                return ResourceManager.GetString("ContactView_SupportInfoUri2_WhiteLabel", resourceCulture);
            }
        }
        
        internal static string ContactView_SupportInfoUri3 {
            get {
                return ResourceManager.GetString("ContactView_SupportInfoUri3", resourceCulture);
            }
        }
        
        internal static string ContactView_SupportInfoUri3_WhiteLabel {
            get {
                return ResourceManager.GetString("ContactView_SupportInfoUri3_WhiteLabel", resourceCulture);
            }
        }
        
        internal static string ContactView_SupportInfoUri4 {
            get {
                return ResourceManager.GetString("ContactView_SupportInfoUri4", resourceCulture);
            }
        }
        
        internal static string ContactView_SupportInfoUri4_WhiteLabel {
            get {
                return ResourceManager.GetString("ContactView_SupportInfoUri4_WhiteLabel", resourceCulture);
            }
        }
        
        internal static string ContactView_Title {
            get {
                return ResourceManager.GetString("ContactView_Title", resourceCulture);
            }
        }
        
        internal static string CopierMaxDrawdownView_AgreeLabel {
            get {
                return ResourceManager.GetString("CopierMaxDrawdownView_AgreeLabel", resourceCulture);
            }
        }
        
        internal static string CopierMaxDrawdownView_DrawdownCurrentLevel_Label {
            get {
                return ResourceManager.GetString("CopierMaxDrawdownView_DrawdownCurrentLevel_Label", resourceCulture);
            }
        }
        
        internal static string CopierMaxDrawdownView_DrawdownFAQsLabel {
            get {
                return ResourceManager.GetString("CopierMaxDrawdownView_DrawdownFAQsLabel", resourceCulture);
            }
        }
        
        internal static string CopierMaxDrawdownView_DrawdownFAQsUri {
            get {
                return ResourceManager.GetString("CopierMaxDrawdownView_DrawdownFAQsUri", resourceCulture);
            }
        }
        
        internal static string CopierMaxDrawdownView_DrawdownHardStopLevel_Label {
            get {
                return ResourceManager.GetString("CopierMaxDrawdownView_DrawdownHardStopLevel_Label", resourceCulture);
            }
        }
        
        internal static string CopierMaxDrawdownView_DrawdownHardStopLevelTriggered_Label {
            get {
                return ResourceManager.GetString("CopierMaxDrawdownView_DrawdownHardStopLevelTriggered_Label", resourceCulture);
            }
        }
        
        internal static string CopierMaxDrawdownView_DrawdownReset_Exception_Label {
            get {
                return ResourceManager.GetString("CopierMaxDrawdownView_DrawdownReset_Exception_Label", resourceCulture);
            }
        }
        
        internal static string CopierMaxDrawdownView_DrawdownReset_Exception_Message {
            get {
                return ResourceManager.GetString("CopierMaxDrawdownView_DrawdownReset_Exception_Message", resourceCulture);
            }
        }
        
        internal static string CopierMaxDrawdownView_DrawdownReset_Label {
            get {
                return ResourceManager.GetString("CopierMaxDrawdownView_DrawdownReset_Label", resourceCulture);
            }
        }
        
        internal static string CopierMaxDrawdownView_DrawdownSoftStopLevel_Label {
            get {
                return ResourceManager.GetString("CopierMaxDrawdownView_DrawdownSoftStopLevel_Label", resourceCulture);
            }
        }
        
        internal static string CopierMaxDrawdownView_DrawdownSoftStopLevelTriggered_Label {
            get {
                return ResourceManager.GetString("CopierMaxDrawdownView_DrawdownSoftStopLevelTriggered_Label", resourceCulture);
            }
        }
        
        internal static string CopierMaxDrawdownView_DrawdownWarningLevelTriggered_Label {
            get {
                return ResourceManager.GetString("CopierMaxDrawdownView_DrawdownWarningLevelTriggered_Label", resourceCulture);
            }
        }
        
        internal static string CopierMaxDrawdownView_HardStopLevelLabel {
            get {
                return ResourceManager.GetString("CopierMaxDrawdownView_HardStopLevelLabel", resourceCulture);
            }
        }
        
        internal static string CopierMaxDrawdownView_HwmLabel {
            get {
                return ResourceManager.GetString("CopierMaxDrawdownView_HwmLabel", resourceCulture);
            }
        }
        
        internal static string CopierMaxDrawdownView_OkButton {
            get {
                return ResourceManager.GetString("CopierMaxDrawdownView_OkButton", resourceCulture);
            }
        }
        
        internal static string CopierMaxDrawdownView_SoftStopLevelLabel {
            get {
                return ResourceManager.GetString("CopierMaxDrawdownView_SoftStopLevelLabel", resourceCulture);
            }
        }
    }
}
