namespace Obberio.UI.Core.Resx {
    internal partial class Resources_id {
        
        internal static string PublicGroupsListView_SearchInstruction {
            get {
                return ResourceManager.GetString("PublicGroupsListView_SearchInstruction", resourceCulture);
            }
        }

        internal static string Discover_SearchTitle {
            get {
                return ResourceManager.GetString("Discover_SearchTitle", resourceCulture);
            }
        }
        
        internal static string Discover_SearchSubTitle {
            get {
                return ResourceManager.GetString("Discover_SearchSubTitle", resourceCulture);
            }
        }
        
        internal static string Discover_SearchNoResultsTitle {
            get {
                return ResourceManager.GetString("Discover_SearchNoResultsTitle", resourceCulture);
            }
        }

        internal static string Discover_SearchNoResultsSubTitle {
            get {
                return ResourceManager.GetString("Discover_SearchNoResultsSubTitle", resourceCulture);
            }
        }
        
        internal static string SupportGroupsListView_Title {
            get {
                return ResourceManager.GetString("SupportGroupsListView_Title", resourceCulture);
            }
        }
        
        internal static string OrderView_Title {
            get {
                return ResourceManager.GetString("OrderView_Title", resourceCulture);
            }
        }
        
        internal static string ProgressIndicator_Processing {
            get {
                return ResourceManager.GetString("ProgressIndicator_Processing", resourceCulture);
            }
        }
        
        internal static string ProgressIndicator_Authenticating {
            get {
                return ResourceManager.GetString("ProgressIndicator_Authenticating", resourceCulture);
            }
        }
        
        internal static string CarouselView_CarouselTitle {
            get {
                return ResourceManager.GetString("CarouselView_CarouselTitle", resourceCulture);
            }
        }
        
        internal static string CarouselView_SignUp {
            get {
                return ResourceManager.GetString("CarouselView_SignUp", resourceCulture);
            }
        }
        
        internal static string CarouselView_CreateAccount {
            get {
                return ResourceManager.GetString("CarouselView_CreateAccount", resourceCulture);
            }
        }
        
        internal static string CarouselView_AlreadyHaveAnAccount {
            get {
                return ResourceManager.GetString("CarouselView_AlreadyHaveAnAccount", resourceCulture);
            }
        }
        
        internal static string SignUpView_SignIn {
            get {
                return ResourceManager.GetString("SignUpView_SignIn", resourceCulture);
            }
        }

        internal static string SignUpView_CreateAccountTitle {
            get {
                return ResourceManager.GetString("SignUpView_CreateAccountTitle", resourceCulture);
            }
        }

        internal static string SignUpView_CreateAccountSubtitle {
            get {
                return ResourceManager.GetString("SignUpView_CreateAccountSubtitle", resourceCulture);
            }
        }
        
        internal static string SignUpView_CreateAccount {
            get {
                return ResourceManager.GetString("SignUpView_CreateAccount", resourceCulture);
            }
        }

        internal static string UserDetailsView_Title {
            get {
                return ResourceManager.GetString("UserDetailsView_Title", resourceCulture);
            }
        }
        
        internal static string UserDetailsView_Saluatation_Mr {
            get {
                return ResourceManager.GetString("UserDetailsView_Saluatation_Mr", resourceCulture);
            }
        }

        internal static string UserDetailsView_Saluatation_Mrs {
            get {
                return ResourceManager.GetString("UserDetailsView_Saluatation_Mrs", resourceCulture);
            }
        }

        internal static string UserDetailsView_Saluatation_Miss {
            get {
                return ResourceManager.GetString("UserDetailsView_Saluatation_Miss", resourceCulture);
            }
        }

        internal static string UserDetailsView_Saluatation_Dr {
            get {
                return ResourceManager.GetString("UserDetailsView_Saluatation_Dr", resourceCulture);
            }
        }

        internal static string UserDetailsView_FirstName {
            get {
                return ResourceManager.GetString("UserDetailsView_FirstName", resourceCulture);
            }
        }
        
        internal static string UserDetailsView_LastName {
            get {
                return ResourceManager.GetString("UserDetailsView_LastName", resourceCulture);
            }
        }
        
        internal static string UserDetailsView_Phone {
            get {
                return ResourceManager.GetString("UserDetailsView_Phone", resourceCulture);
            }
        }
        
        internal static string UserDetailsView_Email {
            get {
                return ResourceManager.GetString("UserDetailsView_Email", resourceCulture);
            }
        }
        
        internal static string UserDetailsView_DateOfBirth {
            get {
                return ResourceManager.GetString("UserDetailsView_DateOfBirth", resourceCulture);
            }
        }

        internal static string WelcomeBackView_LogInButton {
            get {
                return ResourceManager.GetString("WelcomeBackView_LogInButton", resourceCulture);
            }
        }
        
        internal static string WelcomeBackView_SignUpButton {
            get {
                return ResourceManager.GetString("WelcomeBackView_SignUpButton", resourceCulture);
            }
        }
        
        internal static string WelcomeBackView_Subtitle {
            get {
                return ResourceManager.GetString("WelcomeBackView_Subtitle", resourceCulture);
            }
        }
        
        internal static string WelcomeBackView_Title {
            get {
                return ResourceManager.GetString("WelcomeBackView_Title", resourceCulture);
            }
        }

        internal static string WelcomeView_Title {
            get {
                return ResourceManager.GetString("WelcomeView_Title", resourceCulture);
            }
        }

        internal static string WelcomeView_SubTitle {
            get {
                return ResourceManager.GetString("WelcomeView_SubTitle", resourceCulture);
            }
        }
        
        internal static string WelcomeView_DemoAccount {
            get {
                return ResourceManager.GetString("WelcomeView_DemoAccount", resourceCulture);
            }
        }
        
        internal static string WelcomeView_LinkAccount {
            get {
                return ResourceManager.GetString("WelcomeView_LinkAccount", resourceCulture);
            }
        }
        
        internal static string WelcomeView_AlreadyHaveAccount {
            get {
                return ResourceManager.GetString("WelcomeView_AlreadyHaveAccount", resourceCulture);
            }
        }
        
        internal static string WelcomeView_Regulation {
            get {
                return ResourceManager.GetString("WelcomeView_Regulation", resourceCulture);
            }
        }
        
        internal static string WelcomeView_HaveMentorCode {
            get {
                return ResourceManager.GetString("WelcomeView_HaveMentorCode", resourceCulture);
            }
        }

        internal static string LinkAccountView_Title {
            get {
                return ResourceManager.GetString("LinkAccountView_Title", resourceCulture);
            }
        }
        
        internal static string LinkAccountView_ForgotDetails {
            get {
                return ResourceManager.GetString("LinkAccountView_ForgotDetails", resourceCulture);
            }
        }
        
        internal static string LinkAccountView_UserNamePlaceholder {
            get {
                return ResourceManager.GetString("LinkAccountView_UserNamePlaceholder", resourceCulture);
            }
        }
        
        internal static string LinkAccountView_PasswordPlaceholder {
            get {
                return ResourceManager.GetString("LinkAccountView_PasswordPlaceholder", resourceCulture);
            }
        }
        
        internal static string LinkAccountView_UsernameEmail {
            get {
                return ResourceManager.GetString("LinkAccountView_UsernameEmail", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_Multiple_Title {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_Multiple_Title", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_Single_Title {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_Single_Title", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_SubTitle {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_SubTitle", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_PromptTitle {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_PromptTitle", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_Prompt {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_Prompt", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_SuccessTitle {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_SuccessTitle", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_SuccessLinkAccount {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_SuccessLinkAccount", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_NoAccounts {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_NoAccounts", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_IsChangedAccount_Title {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_IsChangedAccount_Title", resourceCulture);
            }
        }

        internal static string ChooseTradingAccountView_IsChangedAccount_Body {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_IsChangedAccount_Body", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_AbortSignals_Title {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_AbortSignals_Title", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_AbortSignals_Body {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_AbortSignals_Body", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_SignalProviderHasCopiersException_Title {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_SignalProviderHasCopiersException_Title", resourceCulture);
            }
        }
        
        internal static string ChooseTradingAccountView_SignalProviderHasCopiersException_Body {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_SignalProviderHasCopiersException_Body", resourceCulture);
            }
        }

        internal static string SignUpView_SharingInfo {
            get {
                return ResourceManager.GetString("SignUpView_SharingInfo", resourceCulture);
            }
        }
        
        internal static string SignUpView_Continue {
            get {
                return ResourceManager.GetString("SignUpView_Continue", resourceCulture);
            }
        }
        
        internal static string SignUpView_AlreadyHaveAnAccount {
            get {
                return ResourceManager.GetString("SignUpView_AlreadyHaveAnAccount", resourceCulture);
            }
        }
        
        internal static string SignUpView_AddPhoneNumberTitle {
            get {
                return ResourceManager.GetString("SignUpView_AddPhoneNumberTitle", resourceCulture);
            }
        }

        internal static string SignUpView_RegisterExistingAccountTitle {
            get {
                return ResourceManager.GetString("SignUpView_RegisterExistingAccountTitle", resourceCulture);
            }
        }
        
        internal static string SignUpView_RegisterExistingAccountMessage {
            get {
                return ResourceManager.GetString("SignUpView_RegisterExistingAccountMessage", resourceCulture);
            }
        }
        
        internal static string SignUpView_RegisterErrorTitle {
            get {
                return ResourceManager.GetString("SignUpView_RegisterErrorTitle", resourceCulture);
            }
        }
        
        internal static string SignUpView_RegisterErrorMessage {
            get {
                return ResourceManager.GetString("SignUpView_RegisterErrorMessage", resourceCulture);
            }
        }
        
        internal static string SignUpView_DuplicateAccountLinkErrorMessage {
            get {
                return ResourceManager.GetString("SignUpView_DuplicateAccountLinkErrorMessage", resourceCulture);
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
        
        internal static string EnterVerificationCodeView_ErrorTitle {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_ErrorTitle", resourceCulture);
            }
        }
        
        internal static string EnterVerificationCodeView_ErrorMessage {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_ErrorMessage", resourceCulture);
            }
        }
        
        internal static string VerifyCodeView_CodeSentTitle {
            get {
                return ResourceManager.GetString("VerifyCodeView_CodeSentTitle", resourceCulture);
            }
        }
        
        internal static string VerifyCodeView_CodeSentMessage {
            get {
                return ResourceManager.GetString("VerifyCodeView_CodeSentMessage", resourceCulture);
            }
        }
        
        internal static string VerifyCodeView_NoAccountTitle {
            get {
                return ResourceManager.GetString("VerifyCodeView_NoAccountTitle", resourceCulture);
            }
        }
        
        internal static string VerifyCodeView_NoAccountMessage {
            get {
                return ResourceManager.GetString("VerifyCodeView_NoAccountMessage", resourceCulture);
            }
        }
        
        internal static string VerifyCodeView_NoConnectionTitle {
            get {
                return ResourceManager.GetString("VerifyCodeView_NoConnectionTitle", resourceCulture);
            }
        }
        
        internal static string VerifyCodeView_NoConnectionMessage {
            get {
                return ResourceManager.GetString("VerifyCodeView_NoConnectionMessage", resourceCulture);
            }
        }

        internal static string SignUpEndView_TitleFormatString {
            get {
                return ResourceManager.GetString("SignUpEndView_TitleFormatString", resourceCulture);
            }
        }

        internal static string SignUpEndView_MentorCode {
            get {
                return ResourceManager.GetString("SignUpEndView_MentorCode", resourceCulture);
            }
        }

        internal static string UserDetails_ValidationErrorsTitle {
            get {
                return ResourceManager.GetString("UserDetails_ValidationErrorsTitle", resourceCulture);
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
        
        internal static string PersonalDetails_ValidationErrorsTitle {
            get {
                return ResourceManager.GetString("PersonalDetails_ValidationErrorsTitle", resourceCulture);
            }
        }
        
        internal static string AddressDetails_ValidationErrorsTitle {
            get {
                return ResourceManager.GetString("AddressDetails_ValidationErrorsTitle", resourceCulture);
            }
        }
        
        internal static string TradingExperience_ValidationErrorsTitle {
            get {
                return ResourceManager.GetString("TradingExperience_ValidationErrorsTitle", resourceCulture);
            }
        }
        
        internal static string EmploymentDetails_ValidationErrorsTitle {
            get {
                return ResourceManager.GetString("EmploymentDetails_ValidationErrorsTitle", resourceCulture);
            }
        }
        
        internal static string ExecutionAccount_SignUpErrorsTitle {
            get {
                return ResourceManager.GetString("ExecutionAccount_SignUpErrorsTitle", resourceCulture);
            }
        }
        
        internal static string EmailValidation_MissingMessage {
            get {
                return ResourceManager.GetString("EmailValidation_MissingMessage", resourceCulture);
            }
        }
        
        internal static string PasswordValidation_PasswordsMustMatch {
            get {
                return ResourceManager.GetString("PasswordValidation_PasswordsMustMatch", resourceCulture);
            }
        }

        internal static string CountryValidation_MissingCountryTitle {
            get {
                return ResourceManager.GetString("CountryValidation_MissingCountryTitle", resourceCulture);
            }
        }
        
        internal static string CountryValidation_MissingCountryMessage {
            get {
                return ResourceManager.GetString("CountryValidation_MissingCountryMessage", resourceCulture);
            }
        }
        
        internal static string PhoneNumberValidation_MissingNumberTitle {
            get {
                return ResourceManager.GetString("PhoneNumberValidation_MissingNumberTitle", resourceCulture);
            }
        }
        
        internal static string PhoneNumberValidation_MissingNumberMessage {
            get {
                return ResourceManager.GetString("PhoneNumberValidation_MissingNumberMessage", resourceCulture);
            }
        }
        
        internal static string PhoneNumberValidation_ContainsCountryCodeTitle {
            get {
                return ResourceManager.GetString("PhoneNumberValidation_ContainsCountryCodeTitle", resourceCulture);
            }
        }

        internal static string PhoneNumberValidation_ContainsCountryCodeMessage {
            get {
                return ResourceManager.GetString("PhoneNumberValidation_ContainsCountryCodeMessage", resourceCulture);
            }
        }

        internal static string VerifyCodeView_ErrorMessage {
            get {
                return ResourceManager.GetString("VerifyCodeView_ErrorMessage", resourceCulture);
            }
        }

        internal static string SignUpAddNumberView_Subtitle {
            get {
                return ResourceManager.GetString("SignUpAddNumberView_Subtitle", resourceCulture);
            }
        }

        internal static string LoginView_Title {
            get {
                return ResourceManager.GetString("LoginView_Title", resourceCulture);
            }
        }

        internal static string LoginView_VerificationTitle {
            get {
                return ResourceManager.GetString("LoginView_VerificationTitle", resourceCulture);
            }
        }

        internal static string LoginAddPhoneNumberView_Subtitle {
            get {
                return ResourceManager.GetString("LoginAddPhoneNumberView_Subtitle", resourceCulture);
            }
        }
        
        internal static string LoginAddPhoneNumberView_Continue {
            get {
                return ResourceManager.GetString("LoginAddPhoneNumberView_Continue", resourceCulture);
            }
        }

        internal static string EnterVerificationCodeView_Title {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_Title", resourceCulture);
            }
        }
        
        internal static string EnterVerificationCodeView_Subtitle {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_Subtitle", resourceCulture);
            }
        }
        
        internal static string EnterVerificationCodeView_NoCodeButton {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_NoCodeButton", resourceCulture);
            }
        }

        internal static string LoginVerifyCodeView_ConfirmButton {
            get {
                return ResourceManager.GetString("LoginVerifyCodeView_ConfirmButton", resourceCulture);
            }
        }
        
        internal static string LoginView_VerificationDone {
            get {
                return ResourceManager.GetString("LoginView_VerificationDone", resourceCulture);
            }
        }
        
        internal static string LoginView_VerificationEnterCode {
            get {
                return ResourceManager.GetString("LoginView_VerificationEnterCode", resourceCulture);
            }
        }

        internal static string EnterVerificationCodeView_Action_Title {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_Action_Title", resourceCulture);
            }
        }

        internal static string EnterVerificationCodeView_Action_ResendCode {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_Action_ResendCode", resourceCulture);
            }
        }
        
        internal static string EnterVerificationCodeView_Action_CodeViaEmail {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_Action_CodeViaEmail", resourceCulture);
            }
        }
        
        internal static string EnterVerificationCodeView_Action_CheckNumber {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_Action_CheckNumber", resourceCulture);
            }
        }

        internal static string LoginView_ContinueButton {
            get {
                return ResourceManager.GetString("LoginView_ContinueButton", resourceCulture);
            }
        }

        internal static string LoginView_CountryPlaceholder {
            get {
                return ResourceManager.GetString("LoginView_CountryPlaceholder", resourceCulture);
            }
        }
        
        internal static string LoginView_PhonePlaceholder {
            get {
                return ResourceManager.GetString("LoginView_PhonePlaceholder", resourceCulture);
            }
        }
        
        internal static string LoginView_DontHaveAnAccount {
            get {
                return ResourceManager.GetString("LoginView_DontHaveAnAccount", resourceCulture);
            }
        }
        
        internal static string LoginView_SignUpButton {
            get {
                return ResourceManager.GetString("LoginView_SignUpButton", resourceCulture);
            }
        }
        
        internal static string LoginView_SignInButton {
            get {
                return ResourceManager.GetString("LoginView_SignInButton", resourceCulture);
            }
        }
        
        
        internal static string LoginView_NumberConfirmationTitle {
            get {
                return ResourceManager.GetString("LoginView_NumberConfirmationTitle", resourceCulture);
            }
        }
        
        internal static string LoginView_NumberConfirmationMessage {
            get {
                return ResourceManager.GetString("LoginView_NumberConfirmationMessage", resourceCulture);
            }
        }
        
        internal static string LoginView_NumberConfirmationYes {
            get {
                return ResourceManager.GetString("LoginView_NumberConfirmationYes", resourceCulture);
            }
        }
        
        internal static string LoginView_NumberConfirmationNo {
            get {
                return ResourceManager.GetString("LoginView_NumberConfirmationNo", resourceCulture);
            }
        }

        internal static string EnterVerificationCodeView_VerificationCodeErrorTitle {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_VerificationCodeErrorTitle", resourceCulture);
            }
        }
        
        internal static string EnterVerificationCodeView_MissingVerificationCodeDigitsMessage {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_MissingVerificationCodeDigitsMessage", resourceCulture);
            }
        }
        
        internal static string LoginView_NoConnectionTitle {
            get {
                return ResourceManager.GetString("LoginView_NoConnectionTitle", resourceCulture);
            }
        }
        
        internal static string LoginView_NoConnectionMessage {
            get {
                return ResourceManager.GetString("LoginView_NoConnectionMessage", resourceCulture);
            }
        }
        
        internal static string EnterVerificationCodeView_InvalidCodeTitle {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_InvalidCodeTitle", resourceCulture);
            }
        }
        
        internal static string EnterVerificationCodeView_InvalidCodeMessage {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_InvalidCodeMessage", resourceCulture);
            }
        }
        
        internal static string LoginView_LoginErrorTitle {
            get {
                return ResourceManager.GetString("LoginView_LoginErrorTitle", resourceCulture);
            }
        }
        
        internal static string LoginView_LoginErrorMessage {
            get {
                return ResourceManager.GetString("LoginView_LoginErrorMessage", resourceCulture);
            }
        }

        internal static string NewMessageView_MoreNewMessagesText {
            get {
                return ResourceManager.GetString("NewMessageView_MoreNewMessagesText", resourceCulture);
            }
        }

        internal static string NewMessageView_NewMessagesText {
            get {
                return ResourceManager.GetString("NewMessageView_NewMessagesText", resourceCulture);
            }
        }
        
        internal static string TradeMsgView_Copy {
            get {
                return ResourceManager.GetString("TradeMsgView_Copy", resourceCulture);
            }
        }
        
        internal static string TradeMsgView_Challenge {
            get {
                return ResourceManager.GetString("TradeMsgView_Challenge", resourceCulture);
            }
        }
        
        internal static string TradeMsgView_Edit {
            get {
                return ResourceManager.GetString("TradeMsgView_Edit", resourceCulture);
            }
        }
        
        internal static string TradeMsgView_Close {
            get {
                return ResourceManager.GetString("TradeMsgView_Close", resourceCulture);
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
        
        internal static string TradeMsgView_Closed {
            get {
                return ResourceManager.GetString("TradeMsgView_Closed", resourceCulture);
            }
        }

        internal static string LiveAccountSignUp_Next {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_Next", resourceCulture);
            }
        }
        
        internal static string LiveAccountSignUp_SignUpTitle {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_SignUpTitle", resourceCulture);
            }
        }
        
        internal static string LiveAccountSignUp_PersonalDetailsTitle {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_PersonalDetailsTitle", resourceCulture);
            }
        }
        
        internal static string LiveAccountSignUp_AddressDetailsTitle {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_AddressDetailsTitle", resourceCulture);
            }
        }
        
        internal static string AccountOptionsView_Title {
            get {
                return ResourceManager.GetString("AccountOptionsView_Title", resourceCulture);
            }
        }
        
        internal static string LiveAccountSignUp_TradingExperienceTitle {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_TradingExperienceTitle", resourceCulture);
            }
        }
        
        internal static string LiveAccountSignUp_TradingExperienceSubTitle {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_TradingExperienceSubTitle", resourceCulture);
            }
        }
        
        internal static string LiveAccountSignUp_EmploymentDetailsTitle {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_EmploymentDetailsTitle", resourceCulture);
            }
        }
        
        internal static string LiveAccountSignIn_AccountDetailsTitle {
            get {
                return ResourceManager.GetString("LiveAccountSignIn_AccountDetailsTitle", resourceCulture);
            }
        }
        
        internal static string LiveAccountSignIn_SignIn {
            get {
                return ResourceManager.GetString("LiveAccountSignIn_SignIn", resourceCulture);
            }
        }
        
        internal static string LiveAccountSignUp_ApplicationCompleteTitle {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_ApplicationCompleteTitle", resourceCulture);
            }
        }

        internal static string LiveAccountSignUp_ApplicationCompleteDescription {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_ApplicationCompleteDescription", resourceCulture);
            }
        }
        
        internal static string LiveAccountSignUp_AcceptTermsTitle {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_AcceptTermsTitle", resourceCulture);
            }
        }
        
        internal static string AddressDetails_Country {
            get {
                return ResourceManager.GetString("AddressDetails_Country", resourceCulture);
            }
        }
        
        internal static string AddressDetails_HouseNumber {
            get {
                return ResourceManager.GetString("AddressDetails_HouseNumber", resourceCulture);
            }
        }

        internal static string AddressDetails_Street {
            get {
                return ResourceManager.GetString("AddressDetails_Street", resourceCulture);
            }
        }
        
        internal static string AddressDetails_City {
            get {
                return ResourceManager.GetString("AddressDetails_City", resourceCulture);
            }
        }
        
        internal static string AddressDetails_StateProvince {
            get {
                return ResourceManager.GetString("AddressDetails_StateProvince", resourceCulture);
            }
        }

        internal static string AddressDetails_PostCode {
            get {
                return ResourceManager.GetString("AddressDetails_PostCode", resourceCulture);
            }
        }

        internal static string AddressDetails_LongTermResidence {
            get {
                return ResourceManager.GetString("AddressDetails_LongTermResidence", resourceCulture);
            }
        }

        internal static string AddressDetails_MobileNumber {
            get {
                return ResourceManager.GetString("AddressDetails_MobileNumber", resourceCulture);
            }
        }
        
        internal static string AccountOptionsView_AccountType {
            get {
                return ResourceManager.GetString("AccountOptionsView_AccountType", resourceCulture);
            }
        }
        
        internal static string AccountOptionsView_TradingCurrency {
            get {
                return ResourceManager.GetString("AccountOptionsView_TradingCurrency", resourceCulture);
            }
        }
        
        internal static string AccountOptionsView_SelectAccountValidationError {
            get {
                return ResourceManager.GetString("AccountOptionsView_SelectAccountValidationError", resourceCulture);
            }
        }
        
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
    }
}
