#pragma warning disable 1591

namespace Obberio.UI.Core.Resx {
    
    
    public partial class Resources {
        
        public static string OpenPositionsView_Column_EntryClosedPrice {
            get {
                return ResourceManager.GetString("OpenPositionsView_Column_EntryClosedPrice", resourceCulture);
            }
        }
        
        public static string OpenPositionsView_Column_TriggerMarketPrice {
            get {
                return ResourceManager.GetString("OpenPositionsView_Column_TriggerMarketPrice", resourceCulture);
            }
        }
        
        public static string OpenPositionsView_Column_Quantity {
            get {
                return ResourceManager.GetString("OpenPositionsView_Column_Quantity", resourceCulture);
            }
        }
        
        public static string OpenPositionsView_Column_ProfitLoss {
            get {
                return ResourceManager.GetString("OpenPositionsView_Column_ProfitLoss", resourceCulture);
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
        
        public static string OrderPositionsView_Title {
            get {
                return ResourceManager.GetString("OrderPositionsView_Title", resourceCulture);
            }
        }
        
        public static string OrderPositionsView_EmptyTitle {
            get {
                return ResourceManager.GetString("OrderPositionsView_EmptyTitle", resourceCulture);
            }
        }
        
        public static string OrderPositionsView_EmptySubtitle {
            get {
                return ResourceManager.GetString("OrderPositionsView_EmptySubtitle", resourceCulture);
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
        
        public static string PositionsView_Title {
            get {
                return ResourceManager.GetString("PositionsView_Title", resourceCulture);
            }
        }
        
        public static string PublicGroupsListView_SplashTitle {
            get {
                return ResourceManager.GetString("PublicGroupsListView_SplashTitle", resourceCulture);
            }
        }
        
        public static string PublicGroupsListView_SplashDescription {
            get {
                return ResourceManager.GetString("PublicGroupsListView_SplashDescription", resourceCulture);
            }
        }
        
        public static string PublicGroupsListView_SplashOkButton {
            get {
                return ResourceManager.GetString("PublicGroupsListView_SplashOkButton", resourceCulture);
            }
        }
        
        public static string PublicGroupsListView_SplashCodeButton {
            get {
                return ResourceManager.GetString("PublicGroupsListView_SplashCodeButton", resourceCulture);
            }
        }
        
        public static string PublicGroupsListView_Title {
            get {
                return ResourceManager.GetString("PublicGroupsListView_Title", resourceCulture);
            }
        }
        
        public static string PublicGroupsListView_SearchInstruction {
            get {
                return ResourceManager.GetString("PublicGroupsListView_SearchInstruction", resourceCulture);
            }
        }
        
        public static string Discover_SearchTitle {
            get {
                return ResourceManager.GetString("Discover_SearchTitle", resourceCulture);
            }
        }
        
        public static string Discover_SearchSubTitle {
            get {
                return ResourceManager.GetString("Discover_SearchSubTitle", resourceCulture);
            }
        }
        
        public static string Discover_SearchNoResultsTitle {
            get {
                return ResourceManager.GetString("Discover_SearchNoResultsTitle", resourceCulture);
            }
        }
        
        public static string Discover_SearchNoResultsSubTitle {
            get {
                return ResourceManager.GetString("Discover_SearchNoResultsSubTitle", resourceCulture);
            }
        }
        
        public static string SupportGroupsListView_Title {
            get {
                return ResourceManager.GetString("SupportGroupsListView_Title", resourceCulture);
            }
        }
        
        public static string OrderView_Title {
            get {
                return ResourceManager.GetString("OrderView_Title", resourceCulture);
            }
        }
        
        public static string ProgressIndicator_Processing {
            get {
                return ResourceManager.GetString("ProgressIndicator_Processing", resourceCulture);
            }
        }
        
        public static string ProgressIndicator_Authenticating {
            get {
                return ResourceManager.GetString("ProgressIndicator_Authenticating", resourceCulture);
            }
        }
        
        public static string CarouselView_CarouselTitle {
            get {
                return ResourceManager.GetString("CarouselView_CarouselTitle", resourceCulture);
            }
        }
        
        public static string CarouselView_SignUp {
            get {
                return ResourceManager.GetString("CarouselView_SignUp", resourceCulture);
            }
        }
        
        public static string CarouselView_CreateAccount {
            get {
                return ResourceManager.GetString("CarouselView_CreateAccount", resourceCulture);
            }
        }
        
        public static string CarouselView_AlreadyHaveAnAccount {
            get {
                return ResourceManager.GetString("CarouselView_AlreadyHaveAnAccount", resourceCulture);
            }
        }
        
        public static string SignUpView_SignIn {
            get {
                return ResourceManager.GetString("SignUpView_SignIn", resourceCulture);
            }
        }
        
        public static string SignUpView_CreateAccountTitle {
            get {
                return ResourceManager.GetString("SignUpView_CreateAccountTitle", resourceCulture);
            }
        }
        
        public static string SignUpView_CreateAccountSubtitle {
            get {
                return ResourceManager.GetString("SignUpView_CreateAccountSubtitle", resourceCulture);
            }
        }
        
        public static string SignUpView_CreateAccount {
            get {
                return ResourceManager.GetString("SignUpView_CreateAccount", resourceCulture);
            }
        }
        
        public static string UserDetailsView_Title {
            get {
                return ResourceManager.GetString("UserDetailsView_Title", resourceCulture);
            }
        }
        
        public static string UserDetailsView_Saluatation_Mr {
            get {
                return ResourceManager.GetString("UserDetailsView_Saluatation_Mr", resourceCulture);
            }
        }
        
        public static string UserDetailsView_Saluatation_Mrs {
            get {
                return ResourceManager.GetString("UserDetailsView_Saluatation_Mrs", resourceCulture);
            }
        }
        
        public static string UserDetailsView_Saluatation_Miss {
            get {
                return ResourceManager.GetString("UserDetailsView_Saluatation_Miss", resourceCulture);
            }
        }
        
        public static string UserDetailsView_Saluatation_Dr {
            get {
                return ResourceManager.GetString("UserDetailsView_Saluatation_Dr", resourceCulture);
            }
        }
        
        public static string UserDetailsView_FirstName {
            get {
                return ResourceManager.GetString("UserDetailsView_FirstName", resourceCulture);
            }
        }
        
        public static string UserDetailsView_LastName {
            get {
                return ResourceManager.GetString("UserDetailsView_LastName", resourceCulture);
            }
        }
        
        public static string UserDetailsView_Phone {
            get {
                return ResourceManager.GetString("UserDetailsView_Phone", resourceCulture);
            }
        }
        
        public static string UserDetailsView_Email {
            get {
                return ResourceManager.GetString("UserDetailsView_Email", resourceCulture);
            }
        }
        
        public static string UserDetailsView_DateOfBirth {
            get {
                return ResourceManager.GetString("UserDetailsView_DateOfBirth", resourceCulture);
            }
        }
        
        public static string WelcomeBackView_LogInButton {
            get {
                return ResourceManager.GetString("WelcomeBackView_LogInButton", resourceCulture);
            }
        }
        
        public static string WelcomeBackView_SignUpButton {
            get {
                return ResourceManager.GetString("WelcomeBackView_SignUpButton", resourceCulture);
            }
        }
        
        public static string WelcomeBackView_Subtitle {
            get {
                return ResourceManager.GetString("WelcomeBackView_Subtitle", resourceCulture);
            }
        }
        
        public static string WelcomeBackView_Title {
            get {
                return ResourceManager.GetString("WelcomeBackView_Title", resourceCulture);
            }
        }
        
        public static string WelcomeView_Title {
            get {
                return ResourceManager.GetString("WelcomeView_Title", resourceCulture);
            }
        }
        
        public static string WelcomeView_SubTitle {
            get {
                return ResourceManager.GetString("WelcomeView_SubTitle", resourceCulture);
            }
        }
        
        public static string WelcomeView_DemoAccount {
            get {
                return ResourceManager.GetString("WelcomeView_DemoAccount", resourceCulture);
            }
        }
        
        public static string WelcomeView_LinkAccount {
            get {
                return ResourceManager.GetString("WelcomeView_LinkAccount", resourceCulture);
            }
        }
        
        public static string WelcomeView_AlreadyHaveAccount {
            get {
                return ResourceManager.GetString("WelcomeView_AlreadyHaveAccount", resourceCulture);
            }
        }
        
        public static string WelcomeView_Regulation {
            get {
                return ResourceManager.GetString("WelcomeView_Regulation", resourceCulture);
            }
        }
        
        public static string WelcomeView_HaveMentorCode {
            get {
                return ResourceManager.GetString("WelcomeView_HaveMentorCode", resourceCulture);
            }
        }
        
        public static string LinkAccountView_Title {
            get {
                return ResourceManager.GetString("LinkAccountView_Title", resourceCulture);
            }
        }
        
        public static string LinkAccountView_ForgotDetails {
            get {
                return ResourceManager.GetString("LinkAccountView_ForgotDetails", resourceCulture);
            }
        }
        
        public static string LinkAccountView_UserNamePlaceholder {
            get {
                return ResourceManager.GetString("LinkAccountView_UserNamePlaceholder", resourceCulture);
            }
        }
        
        public static string LinkAccountView_PasswordPlaceholder {
            get {
                return ResourceManager.GetString("LinkAccountView_PasswordPlaceholder", resourceCulture);
            }
        }
        
        public static string LinkAccountView_UsernameEmail {
            get {
                return ResourceManager.GetString("LinkAccountView_UsernameEmail", resourceCulture);
            }
        }
        
        public static string ChooseTradingAccountView_Multiple_Title {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_Multiple_Title", resourceCulture);
            }
        }
        
        public static string ChooseTradingAccountView_Single_Title {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_Single_Title", resourceCulture);
            }
        }
        
        public static string ChooseTradingAccountView_SubTitle {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_SubTitle", resourceCulture);
            }
        }
        
        public static string ChooseTradingAccountView_PromptTitle {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_PromptTitle", resourceCulture);
            }
        }
        
        public static string ChooseTradingAccountView_Prompt {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_Prompt", resourceCulture);
            }
        }
        
        public static string ChooseTradingAccountView_SuccessTitle {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_SuccessTitle", resourceCulture);
            }
        }
        
        public static string ChooseTradingAccountView_SuccessLinkAccount {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_SuccessLinkAccount", resourceCulture);
            }
        }
        
        public static string ChooseTradingAccountView_NoAccounts {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_NoAccounts", resourceCulture);
            }
        }
        
        public static string ChooseTradingAccountView_IsChangedAccount_Title {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_IsChangedAccount_Title", resourceCulture);
            }
        }
        
        public static string ChooseTradingAccountView_IsChangedAccount_Body {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_IsChangedAccount_Body", resourceCulture);
            }
        }
        
        public static string ChooseTradingAccountView_AbortSignals_Title {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_AbortSignals_Title", resourceCulture);
            }
        }
        
        public static string ChooseTradingAccountView_AbortSignals_Body {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_AbortSignals_Body", resourceCulture);
            }
        }
        
        public static string ChooseTradingAccountView_SignalProviderHasCopiersException_Title {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_SignalProviderHasCopiersException_Title", resourceCulture);
            }
        }
        
        public static string ChooseTradingAccountView_SignalProviderHasCopiersException_Body {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_SignalProviderHasCopiersException_Body", resourceCulture);
            }
        }
        
        public static string SignUpView_SharingInfo {
            get {
                return ResourceManager.GetString("SignUpView_SharingInfo", resourceCulture);
            }
        }
        
        public static string SignUpView_Continue {
            get {
                return ResourceManager.GetString("SignUpView_Continue", resourceCulture);
            }
        }
        
        public static string SignUpView_AlreadyHaveAnAccount {
            get {
                return ResourceManager.GetString("SignUpView_AlreadyHaveAnAccount", resourceCulture);
            }
        }
        
        public static string SignUpView_AddPhoneNumberTitle {
            get {
                return ResourceManager.GetString("SignUpView_AddPhoneNumberTitle", resourceCulture);
            }
        }
        
        public static string SignUpView_RegisterExistingAccountTitle {
            get {
                return ResourceManager.GetString("SignUpView_RegisterExistingAccountTitle", resourceCulture);
            }
        }
        
        public static string SignUpView_RegisterExistingAccountMessage {
            get {
                return ResourceManager.GetString("SignUpView_RegisterExistingAccountMessage", resourceCulture);
            }
        }
        
        public static string SignUpView_RegisterErrorTitle {
            get {
                return ResourceManager.GetString("SignUpView_RegisterErrorTitle", resourceCulture);
            }
        }
        
        public static string SignUpView_RegisterErrorMessage {
            get {
                return ResourceManager.GetString("SignUpView_RegisterErrorMessage", resourceCulture);
            }
        }
        
        public static string SignUpView_DuplicateAccountLinkErrorMessage {
            get {
                return ResourceManager.GetString("SignUpView_DuplicateAccountLinkErrorMessage", resourceCulture);
            }
        }
        
        public static string SignUpView_VerificationTitle {
            get {
                return ResourceManager.GetString("SignUpView_VerificationTitle", resourceCulture);
            }
        }
        
        public static string SignUpView_VerifyButton {
            get {
                return ResourceManager.GetString("SignUpView_VerifyButton", resourceCulture);
            }
        }
        
        public static string EnterVerificationCodeView_ErrorTitle {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_ErrorTitle", resourceCulture);
            }
        }
        
        public static string EnterVerificationCodeView_ErrorMessage {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_ErrorMessage", resourceCulture);
            }
        }
        
        public static string VerifyCodeView_CodeSentTitle {
            get {
                return ResourceManager.GetString("VerifyCodeView_CodeSentTitle", resourceCulture);
            }
        }
        
        public static string VerifyCodeView_CodeSentMessage {
            get {
                return ResourceManager.GetString("VerifyCodeView_CodeSentMessage", resourceCulture);
            }
        }
        
        public static string VerifyCodeView_CodeSentViaTextMessage {
            get {
                return ResourceManager.GetString("VerifyCodeView_CodeSentViaTextMessage", resourceCulture);
            }
        }
        
        public static string VerifyCodeView_NoAccountTitle {
            get {
                return ResourceManager.GetString("VerifyCodeView_NoAccountTitle", resourceCulture);
            }
        }
        
        public static string VerifyCodeView_NoAccountMessage {
            get {
                return ResourceManager.GetString("VerifyCodeView_NoAccountMessage", resourceCulture);
            }
        }
        
        public static string VerifyCodeView_NoConnectionTitle {
            get {
                return ResourceManager.GetString("VerifyCodeView_NoConnectionTitle", resourceCulture);
            }
        }
        
        public static string VerifyCodeView_NoConnectionMessage {
            get {
                return ResourceManager.GetString("VerifyCodeView_NoConnectionMessage", resourceCulture);
            }
        }
        
        public static string SignUpEndView_TitleFormatString {
            get {
                return ResourceManager.GetString("SignUpEndView_TitleFormatString", resourceCulture);
            }
        }
        
        public static string SignUpEndView_MentorCode {
            get {
                return ResourceManager.GetString("SignUpEndView_MentorCode", resourceCulture);
            }
        }
        
        public static string UserDetails_ValidationErrorsTitle {
            get {
                return ResourceManager.GetString("UserDetails_ValidationErrorsTitle", resourceCulture);
            }
        }
        
        public static string BottomButtonView_Next {
            get {
                return ResourceManager.GetString("BottomButtonView_Next", resourceCulture);
            }
        }
        
        public static string BottomButtonView_Save {
            get {
                return ResourceManager.GetString("BottomButtonView_Save", resourceCulture);
            }
        }
        
        public static string PersonalDetails_ValidationErrorsTitle {
            get {
                return ResourceManager.GetString("PersonalDetails_ValidationErrorsTitle", resourceCulture);
            }
        }
        
        public static string AddressDetails_ValidationErrorsTitle {
            get {
                return ResourceManager.GetString("AddressDetails_ValidationErrorsTitle", resourceCulture);
            }
        }
        
        public static string TradingExperience_ValidationErrorsTitle {
            get {
                return ResourceManager.GetString("TradingExperience_ValidationErrorsTitle", resourceCulture);
            }
        }
        
        public static string EmploymentDetails_ValidationErrorsTitle {
            get {
                return ResourceManager.GetString("EmploymentDetails_ValidationErrorsTitle", resourceCulture);
            }
        }
        
        public static string ExecutionAccount_SignUpErrorsTitle {
            get {
                return ResourceManager.GetString("ExecutionAccount_SignUpErrorsTitle", resourceCulture);
            }
        }
        
        public static string EmailValidation_MissingMessage {
            get {
                return ResourceManager.GetString("EmailValidation_MissingMessage", resourceCulture);
            }
        }
        
        public static string PasswordValidation_PasswordsMustMatch {
            get {
                return ResourceManager.GetString("PasswordValidation_PasswordsMustMatch", resourceCulture);
            }
        }
        
        public static string CountryValidation_MissingCountryTitle {
            get {
                return ResourceManager.GetString("CountryValidation_MissingCountryTitle", resourceCulture);
            }
        }
        
        public static string CountryValidation_MissingCountryMessage {
            get {
                return ResourceManager.GetString("CountryValidation_MissingCountryMessage", resourceCulture);
            }
        }
        
        public static string PhoneNumberValidation_MissingNumberTitle {
            get {
                return ResourceManager.GetString("PhoneNumberValidation_MissingNumberTitle", resourceCulture);
            }
        }
        
        public static string PhoneNumberValidation_MissingNumberMessage {
            get {
                return ResourceManager.GetString("PhoneNumberValidation_MissingNumberMessage", resourceCulture);
            }
        }
        
        public static string PhoneNumberValidation_ContainsCountryCodeTitle {
            get {
                return ResourceManager.GetString("PhoneNumberValidation_ContainsCountryCodeTitle", resourceCulture);
            }
        }
        
        public static string PhoneNumberValidation_ContainsCountryCodeMessage {
            get {
                return ResourceManager.GetString("PhoneNumberValidation_ContainsCountryCodeMessage", resourceCulture);
            }
        }
        
        public static string VerifyCodeView_ErrorMessage {
            get {
                return ResourceManager.GetString("VerifyCodeView_ErrorMessage", resourceCulture);
            }
        }
        
        public static string SignUpAddNumberView_Subtitle {
            get {
                return ResourceManager.GetString("SignUpAddNumberView_Subtitle", resourceCulture);
            }
        }
        
        public static string LoginView_Title {
            get {
                return ResourceManager.GetString("LoginView_Title", resourceCulture);
            }
        }
        
        public static string LoginView_VerificationTitle {
            get {
                return ResourceManager.GetString("LoginView_VerificationTitle", resourceCulture);
            }
        }
        
        public static string LoginAddPhoneNumberView_Subtitle {
            get {
                return ResourceManager.GetString("LoginAddPhoneNumberView_Subtitle", resourceCulture);
            }
        }
        
        public static string LoginAddPhoneNumberView_Continue {
            get {
                return ResourceManager.GetString("LoginAddPhoneNumberView_Continue", resourceCulture);
            }
        }
        
        public static string EnterVerificationCodeView_Title {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_Title", resourceCulture);
            }
        }
        
        public static string EnterVerificationCodeView_Subtitle {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_Subtitle", resourceCulture);
            }
        }
        
        public static string EnterVerificationCodeView_NoCodeButton {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_NoCodeButton", resourceCulture);
            }
        }
        
        public static string LoginVerifyCodeView_ConfirmButton {
            get {
                return ResourceManager.GetString("LoginVerifyCodeView_ConfirmButton", resourceCulture);
            }
        }
        
        public static string LoginView_VerificationDone {
            get {
                return ResourceManager.GetString("LoginView_VerificationDone", resourceCulture);
            }
        }
        
        public static string LoginView_VerificationEnterCode {
            get {
                return ResourceManager.GetString("LoginView_VerificationEnterCode", resourceCulture);
            }
        }
        
        public static string EnterVerificationCodeView_Action_Title {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_Action_Title", resourceCulture);
            }
        }
        
        public static string EnterVerificationCodeView_Action_ResendCode {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_Action_ResendCode", resourceCulture);
            }
        }
        
        public static string EnterVerificationCodeView_Action_CodeViaEmail {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_Action_CodeViaEmail", resourceCulture);
            }
        }
        
        public static string EnterVerificationCodeView_Action_CodeViaText {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_Action_CodeViaText", resourceCulture);
            }
        }
        
        public static string EnterVerificationCodeView_Action_CheckNumber {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_Action_CheckNumber", resourceCulture);
            }
        }
        
        public static string LoginView_ContinueButton {
            get {
                return ResourceManager.GetString("LoginView_ContinueButton", resourceCulture);
            }
        }
        
        public static string LoginView_CountryPlaceholder {
            get {
                return ResourceManager.GetString("LoginView_CountryPlaceholder", resourceCulture);
            }
        }
        
        public static string LoginView_PhonePlaceholder {
            get {
                return ResourceManager.GetString("LoginView_PhonePlaceholder", resourceCulture);
            }
        }
        
        public static string LoginView_DontHaveAnAccount {
            get {
                return ResourceManager.GetString("LoginView_DontHaveAnAccount", resourceCulture);
            }
        }
        
        public static string LoginView_SignUpButton {
            get {
                return ResourceManager.GetString("LoginView_SignUpButton", resourceCulture);
            }
        }
        
        public static string LoginView_SignInButton {
            get {
                return ResourceManager.GetString("LoginView_SignInButton", resourceCulture);
            }
        }
        
        public static string LoginView_NumberConfirmationTitle {
            get {
                return ResourceManager.GetString("LoginView_NumberConfirmationTitle", resourceCulture);
            }
        }
        
        public static string LoginView_NumberConfirmationMessage {
            get {
                return ResourceManager.GetString("LoginView_NumberConfirmationMessage", resourceCulture);
            }
        }
        
        public static string LoginView_NumberConfirmationYes {
            get {
                return ResourceManager.GetString("LoginView_NumberConfirmationYes", resourceCulture);
            }
        }
        
        public static string LoginView_NumberConfirmationNo {
            get {
                return ResourceManager.GetString("LoginView_NumberConfirmationNo", resourceCulture);
            }
        }
        
        public static string EnterVerificationCodeView_VerificationCodeErrorTitle {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_VerificationCodeErrorTitle", resourceCulture);
            }
        }
        
        public static string EnterVerificationCodeView_MissingVerificationCodeDigitsMessage {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_MissingVerificationCodeDigitsMessage", resourceCulture);
            }
        }
        
        public static string LoginView_NoConnectionTitle {
            get {
                return ResourceManager.GetString("LoginView_NoConnectionTitle", resourceCulture);
            }
        }
        
        public static string LoginView_NoConnectionMessage {
            get {
                return ResourceManager.GetString("LoginView_NoConnectionMessage", resourceCulture);
            }
        }
        
        public static string EnterVerificationCodeView_InvalidCodeTitle {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_InvalidCodeTitle", resourceCulture);
            }
        }
        
        public static string EnterVerificationCodeView_InvalidCodeMessage {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_InvalidCodeMessage", resourceCulture);
            }
        }
        
        public static string LoginView_LoginErrorTitle {
            get {
                return ResourceManager.GetString("LoginView_LoginErrorTitle", resourceCulture);
            }
        }
        
        public static string LoginView_LoginErrorMessage {
            get {
                return ResourceManager.GetString("LoginView_LoginErrorMessage", resourceCulture);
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
        
        public static string TradeMsgView_Copy {
            get {
                return ResourceManager.GetString("TradeMsgView_Copy", resourceCulture);
            }
        }
        
        public static string TradeMsgView_Challenge {
            get {
                return ResourceManager.GetString("TradeMsgView_Challenge", resourceCulture);
            }
        }
        
        public static string TradeMsgView_Edit {
            get {
                return ResourceManager.GetString("TradeMsgView_Edit", resourceCulture);
            }
        }
        
        public static string TradeMsgView_Close {
            get {
                return ResourceManager.GetString("TradeMsgView_Close", resourceCulture);
            }
        }
        
        public static string TradeMsgView_Or {
            get {
                return ResourceManager.GetString("TradeMsgView_Or", resourceCulture);
            }
        }
        
        public static string TradeMsgView_Order {
            get {
                return ResourceManager.GetString("TradeMsgView_Order", resourceCulture);
            }
        }
        
        public static string TradeMsgView_Closed {
            get {
                return ResourceManager.GetString("TradeMsgView_Closed", resourceCulture);
            }
        }
        
        public static string LiveAccountSignUp_Next {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_Next", resourceCulture);
            }
        }
        
        public static string LiveAccountSignUp_SignUpTitle {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_SignUpTitle", resourceCulture);
            }
        }
        
        public static string LiveAccountSignUp_PersonalDetailsTitle {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_PersonalDetailsTitle", resourceCulture);
            }
        }
        
        public static string LiveAccountSignUp_AddressDetailsTitle {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_AddressDetailsTitle", resourceCulture);
            }
        }
        
        public static string AccountOptionsView_Title {
            get {
                return ResourceManager.GetString("AccountOptionsView_Title", resourceCulture);
            }
        }
        
        public static string LiveAccountSignUp_TradingExperienceTitle {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_TradingExperienceTitle", resourceCulture);
            }
        }
        
        public static string LiveAccountSignUp_TradingExperienceSubTitle {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_TradingExperienceSubTitle", resourceCulture);
            }
        }
        
        public static string LiveAccountSignUp_EmploymentDetailsTitle {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_EmploymentDetailsTitle", resourceCulture);
            }
        }
        
        public static string LiveAccountSignIn_AccountDetailsTitle {
            get {
                return ResourceManager.GetString("LiveAccountSignIn_AccountDetailsTitle", resourceCulture);
            }
        }
        
        public static string LiveAccountSignIn_SignIn {
            get {
                return ResourceManager.GetString("LiveAccountSignIn_SignIn", resourceCulture);
            }
        }
        
        public static string LiveAccountSignUp_ApplicationCompleteTitle {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_ApplicationCompleteTitle", resourceCulture);
            }
        }
        
        public static string LiveAccountSignUp_ApplicationCompleteDescription {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_ApplicationCompleteDescription", resourceCulture);
            }
        }
        
        public static string LiveAccountSignUp_AcceptTermsTitle {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_AcceptTermsTitle", resourceCulture);
            }
        }
        
        public static string AddressDetails_Country {
            get {
                return ResourceManager.GetString("AddressDetails_Country", resourceCulture);
            }
        }
        
        public static string AddressDetails_HouseNumber {
            get {
                return ResourceManager.GetString("AddressDetails_HouseNumber", resourceCulture);
            }
        }
        
        public static string AddressDetails_Street {
            get {
                return ResourceManager.GetString("AddressDetails_Street", resourceCulture);
            }
        }
        
        public static string AddressDetails_City {
            get {
                return ResourceManager.GetString("AddressDetails_City", resourceCulture);
            }
        }
        
        public static string AddressDetails_StateProvince {
            get {
                return ResourceManager.GetString("AddressDetails_StateProvince", resourceCulture);
            }
        }
        
        public static string AddressDetails_PostCode {
            get {
                return ResourceManager.GetString("AddressDetails_PostCode", resourceCulture);
            }
        }
        
        public static string AddressDetails_LongTermResidence {
            get {
                return ResourceManager.GetString("AddressDetails_LongTermResidence", resourceCulture);
            }
        }
        
        public static string AddressDetails_MobileNumber {
            get {
                return ResourceManager.GetString("AddressDetails_MobileNumber", resourceCulture);
            }
        }
        
        public static string AccountOptionsView_AccountType {
            get {
                return ResourceManager.GetString("AccountOptionsView_AccountType", resourceCulture);
            }
        }
        
        public static string AccountOptionsView_TradingCurrency {
            get {
                return ResourceManager.GetString("AccountOptionsView_TradingCurrency", resourceCulture);
            }
        }
        
        public static string AccountOptionsView_SelectAccountValidationError {
            get {
                return ResourceManager.GetString("AccountOptionsView_SelectAccountValidationError", resourceCulture);
            }
        }
        
        public static string AccountOptionsView_TradingCurrencyValidationError {
            get {
                return ResourceManager.GetString("AccountOptionsView_TradingCurrencyValidationError", resourceCulture);
            }
        }
        
        public static string AddressValidation_PostCode {
            get {
                return ResourceManager.GetString("AddressValidation_PostCode", resourceCulture);
            }
        }
        
        public static string TradingExperience_SpreadBettingExperience {
            get {
                return ResourceManager.GetString("TradingExperience_SpreadBettingExperience", resourceCulture);
            }
        }
        
        public static string TradingExperience_CFDExperience {
            get {
                return ResourceManager.GetString("TradingExperience_CFDExperience", resourceCulture);
            }
        }
        
        public static string TradingExperience_FXExperience {
            get {
                return ResourceManager.GetString("TradingExperience_FXExperience", resourceCulture);
            }
        }
        
        public static string TradingExperience_SharesExperience {
            get {
                return ResourceManager.GetString("TradingExperience_SharesExperience", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
