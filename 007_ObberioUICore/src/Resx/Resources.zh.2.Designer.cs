namespace Obberio.UI.Core.Resx {
    internal partial class Resources_zh {
        
        internal static string RiskProfilingViewModel_Financial_Q5_A2 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q5_A2", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q5_A3 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q5_A3", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q5_A4 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q5_A4", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q5_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q5_Q", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q6_A1 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q6_A1", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q6_A2 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q6_A2", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q6_A3 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q6_A3", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q6_A4 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q6_A4", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q6_A5 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q6_A5", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q6_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q6_Q", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q7_A1 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q7_A1", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q7_A2 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q7_A2", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q7_A3 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q7_A3", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q7_A4 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q7_A4", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q7_A5 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q7_A5", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q7_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q7_Q", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q8_A1 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q8_A1", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q8_A2 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q8_A2", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q8_A3 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q8_A3", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q8_A4 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q8_A4", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q8_A5 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q8_A5", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q8_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q8_Q", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q9_A1 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q9_A1", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q9_A2 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q9_A2", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q9_A3 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q9_A3", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q9_A4 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q9_A4", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q9_A5 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q9_A5", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Financial_Q9_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q9_Q", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Label_Agree {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Label_Agree", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Label_Disagree {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Label_Disagree", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Label_HighRisk {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Label_HighRisk", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Label_LowRisk {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Label_LowRisk", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Label_MediumRisk {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Label_MediumRisk", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Label_Neutral {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Label_Neutral", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Label_Rank {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Label_Rank", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Label_StronglyAgree {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Label_StronglyAgree", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Label_StronglyDisagree {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Label_StronglyDisagree", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Label_Suitability {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Label_Suitability", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Label_Unsuitable {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Label_Unsuitable", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Risk_Q0_Heading {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q0_Heading", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Risk_Q10_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q10_Q", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Risk_Q11_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q11_Q", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Risk_Q12_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q12_Q", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Risk_Q13_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q13_Q", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Risk_Q14_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q14_Q", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Risk_Q15_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q15_Q", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Risk_Q16_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q16_Q", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Risk_Q17_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q17_Q", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Risk_Q18_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q18_Q", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Risk_Q19_A1 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q19_A1", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Risk_Q19_A2 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q19_A2", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Risk_Q19_A3 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q19_A3", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Risk_Q19_A4 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q19_A4", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Risk_Q19_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q19_Q", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Risk_Q20_A1 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q20_A1", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Risk_Q20_A2 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q20_A2", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Risk_Q20_A3 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q20_A3", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Risk_Q20_A4 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q20_A4", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Risk_Q20_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q20_Q", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_SelectOption {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_SelectOption", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Suitable_Q21_A1 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q21_A1", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Suitable_Q21_A2 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q21_A2", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Suitable_Q21_A3 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q21_A3", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Suitable_Q21_A4 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q21_A4", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Suitable_Q21_A5 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q21_A5", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Suitable_Q21_A6 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q21_A6", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Suitable_Q21_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q21_Q", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Suitable_Q22_A1 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q22_A1", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Suitable_Q22_A2 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q22_A2", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Suitable_Q22_A3 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q22_A3", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Suitable_Q22_A4 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q22_A4", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Suitable_Q22_A5 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q22_A5", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Suitable_Q22_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q22_Q", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Suitable_Q23_A1 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q23_A1", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Suitable_Q23_A2 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q23_A2", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Suitable_Q23_A3 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q23_A3", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Suitable_Q23_A4 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q23_A4", resourceCulture);
            }
        }
        
        internal static string RiskProfilingViewModel_Suitable_Q23_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q23_Q", resourceCulture);
            }
        }
        
        internal static string RiskWarning_Message {
            get {
                return ResourceManager.GetString("RiskWarning_Message", resourceCulture);
            }
        }
        
        internal static string RiskWarning_Stats {
            get {
                return ResourceManager.GetString("RiskWarning_Stats", resourceCulture);
            }
        }
        
        internal static string RiskWarning_Title {
            get {
                return ResourceManager.GetString("RiskWarning_Title", resourceCulture);
            }
        }
        
        internal static string SettingsView_AccountInformationButton {
            get {
                return ResourceManager.GetString("SettingsView_AccountInformationButton", resourceCulture);
            }
        }
        
        internal static string SettingsView_DeleteAccountCommand {
            get {
                return ResourceManager.GetString("SettingsView_DeleteAccountCommand", resourceCulture);
            }
        }
        
        internal static string SettingsView_NotificationSettings_Comments {
            get {
                return ResourceManager.GetString("SettingsView_NotificationSettings_Comments", resourceCulture);
            }
        }
        
        internal static string SettingsView_NotificationSettings_FollowersTrades {
            get {
                return ResourceManager.GetString("SettingsView_NotificationSettings_FollowersTrades", resourceCulture);
            }
        }
        
        internal static string SettingsView_NotificationSettings_GroupMessages {
            get {
                return ResourceManager.GetString("SettingsView_NotificationSettings_GroupMessages", resourceCulture);
            }
        }
        
        internal static string SettingsView_NotificationSettings_Title {
            get {
                return ResourceManager.GetString("SettingsView_NotificationSettings_Title", resourceCulture);
            }
        }
        
        internal static string SettingsView_NotificationSettings_UnableToSaveMessage {
            get {
                return ResourceManager.GetString("SettingsView_NotificationSettings_UnableToSaveMessage", resourceCulture);
            }
        }
        
        internal static string SettingsView_NotificationSettings_YourTrades {
            get {
                return ResourceManager.GetString("SettingsView_NotificationSettings_YourTrades", resourceCulture);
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
        
        internal static string SignUpView_DuplicateAccountLinkErrorMessage {
            get {
                return ResourceManager.GetString("SignUpView_DuplicateAccountLinkErrorMessage", resourceCulture);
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
    }
}
