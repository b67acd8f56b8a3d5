namespace Obberio.UI.Resources.Localization {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class AppResources {
        
        internal static string SettingsView_OffsetTrading {
            get {
                return ResourceManager.GetString("SettingsView_OffsetTrading", resourceCulture);
            }
        }
        
        internal static string SettingsView_RemoveRestrictionButton {
            get {
                return ResourceManager.GetString("SettingsView_RemoveRestrictionButton", resourceCulture);
            }
        }
        
        internal static string SettingsView_RemoveRestrictionErrorBody {
            get {
                return ResourceManager.GetString("SettingsView_RemoveRestrictionErrorBody", resourceCulture);
            }
        }
        
        internal static string SettingsView_RemoveRestrictionErrorTitle {
            get {
                return ResourceManager.GetString("SettingsView_RemoveRestrictionErrorTitle", resourceCulture);
            }
        }
        
        internal static string SettingsView_RestrictedModeButton {
            get {
                return ResourceManager.GetString("SettingsView_RestrictedModeButton", resourceCulture);
            }
        }
        
        internal static string SettingsView_Title {
            get {
                return ResourceManager.GetString("SettingsView_Title", resourceCulture);
            }
        }
        
        internal static string Share_CopyAction {
            get {
                return ResourceManager.GetString("Share_CopyAction", resourceCulture);
            }
        }
        
        internal static string Share_LinkMessage {
            get {
                return ResourceManager.GetString("Share_LinkMessage", resourceCulture);
            }
        }
        
        internal static string Share_PrimaryAction {
            get {
                return ResourceManager.GetString("Share_PrimaryAction", resourceCulture);
            }
        }
        
        internal static string Share_Title {
            get {
                return ResourceManager.GetString("Share_Title", resourceCulture);
            }
        }
        
        internal static string SharedTradeViewModel_BookingErrorDescription {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_BookingErrorDescription", resourceCulture);
            }
        }
        
        internal static string SharedTradeViewModel_BookingErrorTitle {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_BookingErrorTitle", resourceCulture);
            }
        }
        
        internal static string SharedTradeViewModel_ConnectionErrorDescription {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_ConnectionErrorDescription", resourceCulture);
            }
        }
        
        internal static string SharedTradeViewModel_ConnectionErrorTitle {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_ConnectionErrorTitle", resourceCulture);
            }
        }
        
        internal static string SharedTradeViewModel_IndeterminateBookingDescription {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_IndeterminateBookingDescription", resourceCulture);
            }
        }
        
        internal static string SharedTradeViewModel_IndeterminateBookingTitle {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_IndeterminateBookingTitle", resourceCulture);
            }
        }
        
        internal static string SharedTradeViewModel_MissingMarketInfoDescription {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_MissingMarketInfoDescription", resourceCulture);
            }
        }
        
        internal static string SharedTradeViewModel_MissingMarketInfoTitle {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_MissingMarketInfoTitle", resourceCulture);
            }
        }
        
        internal static string SharedTradeViewModel_OrderCreatedTitle {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_OrderCreatedTitle", resourceCulture);
            }
        }
        
        internal static string SharedTradeViewModel_PositionOpenedTitle {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_PositionOpenedTitle", resourceCulture);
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
        
        internal static string ShareGroupCommand_ShareChooserTitle {
            get {
                return ResourceManager.GetString("ShareGroupCommand_ShareChooserTitle", resourceCulture);
            }
        }
        
        internal static string ShareGroupCommand_ShareDescriptionFormatString {
            get {
                return ResourceManager.GetString("ShareGroupCommand_ShareDescriptionFormatString", resourceCulture);
            }
        }
        
        internal static string ShareGroupCommand_ShareTitle {
            get {
                return ResourceManager.GetString("ShareGroupCommand_ShareTitle", resourceCulture);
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
        
        internal static string ShareMarketCommand_ShareTitle {
            get {
                return ResourceManager.GetString("ShareMarketCommand_ShareTitle", resourceCulture);
            }
        }
        
        internal static string ShareOrder_Caption {
            get {
                return ResourceManager.GetString("ShareOrder_Caption", resourceCulture);
            }
        }
        
        internal static string ShareProfileCommand_ShareChooserTitle {
            get {
                return ResourceManager.GetString("ShareProfileCommand_ShareChooserTitle", resourceCulture);
            }
        }
        
        internal static string ShareProfileCommand_ShareDescriptionFormatString {
            get {
                return ResourceManager.GetString("ShareProfileCommand_ShareDescriptionFormatString", resourceCulture);
            }
        }
        
        internal static string ShareProfileCommand_ShareTitle {
            get {
                return ResourceManager.GetString("ShareProfileCommand_ShareTitle", resourceCulture);
            }
        }
        
        internal static string ShareTrade_Caption {
            get {
                return ResourceManager.GetString("ShareTrade_Caption", resourceCulture);
            }
        }
        
        internal static string ShareTradeCommand_ShareChooserTitle {
            get {
                return ResourceManager.GetString("ShareTradeCommand_ShareChooserTitle", resourceCulture);
            }
        }
        
        internal static string ShareTradeCommand_ShareDescriptionFormatString {
            get {
                return ResourceManager.GetString("ShareTradeCommand_ShareDescriptionFormatString", resourceCulture);
            }
        }
        
        internal static string ShareTradeCommand_ShareTitle {
            get {
                return ResourceManager.GetString("ShareTradeCommand_ShareTitle", resourceCulture);
            }
        }
        
        internal static string SignalProviderRiskProfilingView_Intro {
            get {
                return ResourceManager.GetString("SignalProviderRiskProfilingView_Intro", resourceCulture);
            }
        }
        
        internal static string SignalProviderRiskProfilingViewModel_Confirmation {
            get {
                return ResourceManager.GetString("SignalProviderRiskProfilingViewModel_Confirmation", resourceCulture);
            }
        }
        
        internal static string SignalProviderRiskProfilingViewModel_InsufficientFundsError {
            get {
                return ResourceManager.GetString("SignalProviderRiskProfilingViewModel_InsufficientFundsError", resourceCulture);
            }
        }
        
        internal static string SignalProviderRiskProfilingViewModel_TermsUri {
            get {
                return ResourceManager.GetString("SignalProviderRiskProfilingViewModel_TermsUri", resourceCulture);
            }
        }
        
        internal static string SignalProviderRiskProfilingViewModel_TradingAccountValidationError {
            get {
                return ResourceManager.GetString("SignalProviderRiskProfilingViewModel_TradingAccountValidationError", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingView_TermsAndConditions {
            get {
                return ResourceManager.GetString("SignalRiskProfilingView_TermsAndConditions", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q1 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q1", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q1_A1 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q1_A1", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q1_A2 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q1_A2", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q1_A3 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q1_A3", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q10 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q10", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q10_A1 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q10_A1", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q10_A2 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q10_A2", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q10_A3 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q10_A3", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q11 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q11", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q11_A1 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q11_A1", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q11_A2 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q11_A2", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q11_A3 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q11_A3", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q12 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q12", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q12_A1 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q12_A1", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q12_A2 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q12_A2", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q12_A3 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q12_A3", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q2 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q2", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q2_A1 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q2_A1", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q2_A2 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q2_A2", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q2_A3 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q2_A3", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q3 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q3", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q3_A1 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q3_A1", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q3_A2 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q3_A2", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q3_A3 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q3_A3", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q4 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q4", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q4_A1 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q4_A1", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q4_A2 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q4_A2", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q5 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q5", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q5_A1 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q5_A1", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q5_A2 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q5_A2", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q5_A3 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q5_A3", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q6 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q6", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q6_A1 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q6_A1", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q6_A2 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q6_A2", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q7 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q7", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q7_A1 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q7_A1", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q7_A2 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q7_A2", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q7_A3 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q7_A3", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q8 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q8", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q8_A1 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q8_A1", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q8_A2 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q8_A2", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q8_A3 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q8_A3", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q9 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q9", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q9_A1 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q9_A1", resourceCulture);
            }
        }
        
        internal static string SignalRiskProfilingViewModel_Risk_Q9_A2 {
            get {
                return ResourceManager.GetString("SignalRiskProfilingViewModel_Risk_Q9_A2", resourceCulture);
            }
        }
        
        internal static string SignalsView_EmptyViewHeader {
            get {
                return ResourceManager.GetString("SignalsView_EmptyViewHeader", resourceCulture);
            }
        }
        
        internal static string SignUpAddNumberView_Subtitle {
            get {
                return ResourceManager.GetString("SignUpAddNumberView_Subtitle", resourceCulture);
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
        
        internal static string SignUpEndView_ContinueDemo {
            get {
                return ResourceManager.GetString("SignUpEndView_ContinueDemo", resourceCulture);
            }
        }
        
        internal static string SignUpEndView_LiveAccount {
            get {
                return ResourceManager.GetString("SignUpEndView_LiveAccount", resourceCulture);
            }
        }
        
        internal static string SignUpEndView_MentorCode {
            get {
                return ResourceManager.GetString("SignUpEndView_MentorCode", resourceCulture);
            }
        }
        
        internal static string SignUpEndView_Title {
            get {
                return ResourceManager.GetString("SignUpEndView_Title", resourceCulture);
            }
        }
        
        internal static string SignUpEndView_TitleFormatString {
            get {
                return ResourceManager.GetString("SignUpEndView_TitleFormatString", resourceCulture);
            }
        }
        
        internal static string SignUpTrade_CopyLabel {
            get {
                return ResourceManager.GetString("SignUpTrade_CopyLabel", resourceCulture);
            }
        }
        
        internal static string SignUpTrade_Done {
            get {
                return ResourceManager.GetString("SignUpTrade_Done", resourceCulture);
            }
        }
        
        internal static string SignUpTrade_InverseLabel {
            get {
                return ResourceManager.GetString("SignUpTrade_InverseLabel", resourceCulture);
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
        
        internal static string SignUpTrade_Upgrade {
            get {
                return ResourceManager.GetString("SignUpTrade_Upgrade", resourceCulture);
            }
        }
        
        internal static string SignUpView_AddPhoneNumberTitle {
            get {
                return ResourceManager.GetString("SignUpView_AddPhoneNumberTitle", resourceCulture);
            }
        }
        
        internal static string SignUpView_AlreadyHaveAnAccount {
            get {
                return ResourceManager.GetString("SignUpView_AlreadyHaveAnAccount", resourceCulture);
            }
        }
        
        internal static string SignUpView_Continue {
            get {
                return ResourceManager.GetString("SignUpView_Continue", resourceCulture);
            }
        }
        
        internal static string SignUpView_CreateAccount {
            get {
                return ResourceManager.GetString("SignUpView_CreateAccount", resourceCulture);
            }
        }
        
        internal static string SignUpView_CreateAccountSubtitle {
            get {
                return ResourceManager.GetString("SignUpView_CreateAccountSubtitle", resourceCulture);
            }
        }
        
        internal static string SignUpView_CreateAccountTitle {
            get {
                return ResourceManager.GetString("SignUpView_CreateAccountTitle", resourceCulture);
            }
        }
        
        internal static string SignUpView_RegisterErrorMessage {
            get {
                return ResourceManager.GetString("SignUpView_RegisterErrorMessage", resourceCulture);
            }
        }
        
        internal static string SignUpView_RegisterErrorTitle {
            get {
                return ResourceManager.GetString("SignUpView_RegisterErrorTitle", resourceCulture);
            }
        }
        
        internal static string SignUpView_RegisterExistingAccountMessage {
            get {
                return ResourceManager.GetString("SignUpView_RegisterExistingAccountMessage", resourceCulture);
            }
        }
        
        internal static string SignUpView_RegisterExistingAccountTitle {
            get {
                return ResourceManager.GetString("SignUpView_RegisterExistingAccountTitle", resourceCulture);
            }
        }
        
        internal static string SignUpView_SharingInfo {
            get {
                return ResourceManager.GetString("SignUpView_SharingInfo", resourceCulture);
            }
        }
        
        internal static string SignUpView_SignIn {
            get {
                return ResourceManager.GetString("SignUpView_SignIn", resourceCulture);
            }
        }
        
        internal static string SignUpView_VerificationTitle {
            get {
                return ResourceManager.GetString("SignUpView_VerificationTitle", resourceCulture);
            }
        }
        
        internal static string SignUpView_VerifyButton {
            get {
                return ResourceManager.GetString("SignUpView_VerifyButton", resourceCulture);
            }
        }
        
        internal static string Simulated_RiskWarning {
            get {
                return ResourceManager.GetString("Simulated_RiskWarning", resourceCulture);
            }
        }
        
        internal static string Simulated_RiskWarning_Accept {
            get {
                return ResourceManager.GetString("Simulated_RiskWarning_Accept", resourceCulture);
            }
        }
        
        internal static string Simulated_RiskWarning_Reject {
            get {
                return ResourceManager.GetString("Simulated_RiskWarning_Reject", resourceCulture);
            }
        }
        
        internal static string StakeSizeCannotBeNegative {
            get {
                return ResourceManager.GetString("StakeSizeCannotBeNegative", resourceCulture);
            }
        }
        
        internal static string StakeSizeGreaterThanMax {
            get {
                return ResourceManager.GetString("StakeSizeGreaterThanMax", resourceCulture);
            }
        }
        
        internal static string StakeSizeLessThanMin {
            get {
                return ResourceManager.GetString("StakeSizeLessThanMin", resourceCulture);
            }
        }
        
        internal static string Stats_AccountBalance {
            get {
                return ResourceManager.GetString("Stats_AccountBalance", resourceCulture);
            }
        }
        
        internal static string Stats_AccountCredit {
            get {
                return ResourceManager.GetString("Stats_AccountCredit", resourceCulture);
            }
        }
        
        internal static string Stats_AccountEquity {
            get {
                return ResourceManager.GetString("Stats_AccountEquity", resourceCulture);
            }
        }
        
        internal static string Stats_AccountLeverage {
            get {
                return ResourceManager.GetString("Stats_AccountLeverage", resourceCulture);
            }
        }
        
        internal static string Stats_AccountOpenPnl {
            get {
                return ResourceManager.GetString("Stats_AccountOpenPnl", resourceCulture);
            }
        }
        
        internal static string Stats_AccountPnl {
            get {
                return ResourceManager.GetString("Stats_AccountPnl", resourceCulture);
            }
        }
        
        internal static string Stats_MaxDrawdownLabel {
            get {
                return ResourceManager.GetString("Stats_MaxDrawdownLabel", resourceCulture);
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
        
        internal static string Stats_Risk {
            get {
                return ResourceManager.GetString("Stats_Risk", resourceCulture);
            }
        }
        
        internal static string Stats_Risk_High {
            get {
                return ResourceManager.GetString("Stats_Risk_High", resourceCulture);
            }
        }
        
        internal static string Stats_Risk_Low {
            get {
                return ResourceManager.GetString("Stats_Risk_Low", resourceCulture);
            }
        }
        
        internal static string Stats_Risk_Medium {
            get {
                return ResourceManager.GetString("Stats_Risk_Medium", resourceCulture);
            }
        }
        
        internal static string Stats_UnrealisedReturnLabel {
            get {
                return ResourceManager.GetString("Stats_UnrealisedReturnLabel", resourceCulture);
            }
        }
        
        internal static string StripeWebsite {
            get {
                return ResourceManager.GetString("StripeWebsite", resourceCulture);
            }
        }
        
        internal static string SubscriptionCost {
            get {
                return ResourceManager.GetString("SubscriptionCost", resourceCulture);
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
        
        internal static string SubscriptionsView_Title {
            get {
                return ResourceManager.GetString("SubscriptionsView_Title", resourceCulture);
            }
        }
        
        internal static string SubscriptionsView_UpdateButton {
            get {
                return ResourceManager.GetString("SubscriptionsView_UpdateButton", resourceCulture);
            }
        }
        
        internal static string SubscriptionType {
            get {
                return ResourceManager.GetString("SubscriptionType", resourceCulture);
            }
        }
        
        internal static string SubscriptionType_Annually {
            get {
                return ResourceManager.GetString("SubscriptionType_Annually", resourceCulture);
            }
        }
        
        internal static string SubscriptionType_Monthly {
            get {
                return ResourceManager.GetString("SubscriptionType_Monthly", resourceCulture);
            }
        }
        
        internal static string SubscriptionType_OneOff {
            get {
                return ResourceManager.GetString("SubscriptionType_OneOff", resourceCulture);
            }
        }
        
        internal static string SubscriptionType_PickerTitle {
            get {
                return ResourceManager.GetString("SubscriptionType_PickerTitle", resourceCulture);
            }
        }
        
        internal static string SubscriptionTypeDescription_Monthly {
            get {
                return ResourceManager.GetString("SubscriptionTypeDescription_Monthly", resourceCulture);
            }
        }
        
        internal static string SubscriptionTypeDescription_OneOff {
            get {
                return ResourceManager.GetString("SubscriptionTypeDescription_OneOff", resourceCulture);
            }
        }
        
        internal static string SuggestedView_Follow_ButtonText {
            get {
                return ResourceManager.GetString("SuggestedView_Follow_ButtonText", resourceCulture);
            }
        }
        
        internal static string SuggestedView_GroupsHeading {
            get {
                return ResourceManager.GetString("SuggestedView_GroupsHeading", resourceCulture);
            }
        }
        
        internal static string SuggestedView_Join_ButtonText {
            get {
                return ResourceManager.GetString("SuggestedView_Join_ButtonText", resourceCulture);
            }
        }
        
        internal static string SuggestedView_JoinError_Message {
            get {
                return ResourceManager.GetString("SuggestedView_JoinError_Message", resourceCulture);
            }
        }
        
        internal static string SuggestedView_JoinError_Title {
            get {
                return ResourceManager.GetString("SuggestedView_JoinError_Title", resourceCulture);
            }
        }
        
        internal static string SuggestedView_MembersHeading {
            get {
                return ResourceManager.GetString("SuggestedView_MembersHeading", resourceCulture);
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
        
        internal static string SupportGroupsListView_Title {
            get {
                return ResourceManager.GetString("SupportGroupsListView_Title", resourceCulture);
            }
        }
        
        internal static string TermsView_AgreeAndContinue {
            get {
                return ResourceManager.GetString("TermsView_AgreeAndContinue", resourceCulture);
            }
        }
        
        internal static string TermsView_ManagedBy {
            get {
                return ResourceManager.GetString("TermsView_ManagedBy", resourceCulture);
            }
        }
        
        internal static string TermsView_ManagedByEntityName {
            get {
                return ResourceManager.GetString("TermsView_ManagedByEntityName", resourceCulture);
            }
        }
        
        internal static string TermsView_ManagedByEntityUri {
            get {
                return ResourceManager.GetString("TermsView_ManagedByEntityUri", resourceCulture);
            }
        }
        
        internal static string TermsView_ManagedByFirmReference {
            get {
                return ResourceManager.GetString("TermsView_ManagedByFirmReference", resourceCulture);
            }
        }
        
        internal static string TermsView_ManagedByPrivacyPolicy {
            get {
                return ResourceManager.GetString("TermsView_ManagedByPrivacyPolicy", resourceCulture);
            }
        }
        
        internal static string TermsView_ManagedByPrivacyPolicyUri {
            get {
                return ResourceManager.GetString("TermsView_ManagedByPrivacyPolicyUri", resourceCulture);
            }
        }
        
        internal static string TermsView_ManagedByTermsConditions {
            get {
                return ResourceManager.GetString("TermsView_ManagedByTermsConditions", resourceCulture);
            }
        }
        
        internal static string TermsView_ManagedByTermsConditionsUri {
            get {
                return ResourceManager.GetString("TermsView_ManagedByTermsConditionsUri", resourceCulture);
            }
        }
        
        internal static string TermsView_Policy_AgreeTerms {
            get {
                return ResourceManager.GetString("TermsView_Policy_AgreeTerms", resourceCulture);
            }
        }
        
        internal static string TermsView_Policy_WhiteLabelTermsConditionsUri {
            get {
                return ResourceManager.GetString("TermsView_Policy_WhiteLabelTermsConditionsUri", resourceCulture);
            }
        }
        
        internal static string TermsView_TermsConditions {
            get {
                return ResourceManager.GetString("TermsView_TermsConditions", resourceCulture);
            }
        }
        
        internal static string TradeActionButton_ClosedTradeCancelledOrderText {
            get {
                return ResourceManager.GetString("TradeActionButton_ClosedTradeCancelledOrderText", resourceCulture);
            }
        }
        
        internal static string TradeActionButton_ClosedTradeEvenText {
            get {
                return ResourceManager.GetString("TradeActionButton_ClosedTradeEvenText", resourceCulture);
            }
        }
        
        internal static string TradeActionButton_ClosedTradeLossText {
            get {
                return ResourceManager.GetString("TradeActionButton_ClosedTradeLossText", resourceCulture);
            }
        }
    }
}
