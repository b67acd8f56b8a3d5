/*
 * Exposes read-only static string properties on the partial class Resources_ko, each returning one
 * text resource looked up by a fixed key through ResourceManager.GetString with resourceCulture as
 * the culture argument. Nothing is cached or computed: every read performs a fresh lookup, so the
 * result reflects whatever ResourceManager and resourceCulture hold at that moment. Each key
 * literal is spelled exactly like its property name, and that literal is the only link between a
 * property and its resource entry. The properties share no state beyond those two members and can
 * be read in any order.
 */
namespace Obberio.UI.Core.Resx {
    internal partial class Resources_ko {
        
        /// <summary>
        /// Every property follows the same shape: a getter with no backing field. Reading the same
        /// property twice makes two lookups, and the class keeps nothing between reads.
        /// </summary>
        internal static string PublicGroupsListView_SplashDescription {
            get {
                // The key literal, not the property name, decides which entry is found. Renaming
                // the property without changing the string keeps the old lookup. Editing the
                // string without a matching resource entry points the property at an absent key.
                return ResourceManager.GetString("PublicGroupsListView_SplashDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// The splash texts are fetched one key at a time. A caller needing the description and
        /// both button labels makes three separate lookups, and each may resolve at a different
        /// fallback level.
        /// </summary>
        internal static string PublicGroupsListView_SplashOkButton {
            get {
                // When a culture is passed, GetString searches that culture's resources first,
                // then its parent cultures, then the neutral resources. It returns the first match
                // it finds.
                return ResourceManager.GetString("PublicGroupsListView_SplashOkButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// No default text is supplied here. If PublicGroupsListView_SplashCodeButton exists at no
        /// fallback level, GetString returns null rather than throwing, so code that concatenates
        /// or measures the result has to allow for null.
        /// </summary>
        internal static string PublicGroupsListView_SplashCodeButton {
            get {
                return ResourceManager.GetString("PublicGroupsListView_SplashCodeButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title and SearchInstruction share the PublicGroupsListView prefix only by name. Neither
        /// getter checks that the other entry exists.
        /// </summary>
        internal static string PublicGroupsListView_Title {
            get {
                // If resourceCulture is null, GetString falls back to the current thread's UI
                // culture, so this title can differ between threads with different UI cultures.
                return ResourceManager.GetString("PublicGroupsListView_Title", resourceCulture);
            }
        }
        
        internal static string PublicGroupsListView_SearchInstruction {
            get {
                return ResourceManager.GetString("PublicGroupsListView_SearchInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four Discover keys form two title/subtitle pairs, one for a search and one for the
        /// no-results case. Each half is looked up on its own, so resource data can supply a title
        /// without its subtitle.
        /// </summary>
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
        
        /// <summary>
        /// The no-results title and subtitle are ordinary entries. This getter does not decide when
        /// the empty case applies; it only returns the stored wording.
        /// </summary>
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
        
        /// <summary>
        /// SupportGroupsListView_Title stands alone under its prefix. The prefix is part of the key
        /// and must appear in the resource data exactly as written here.
        /// </summary>
        internal static string SupportGroupsListView_Title {
            get {
                return ResourceManager.GetString("SupportGroupsListView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// OrderView_Title is another single-entry group, resolved the same way as every other
        /// title and with the same null result when absent.
        /// </summary>
        internal static string OrderView_Title {
            get {
                return ResourceManager.GetString("OrderView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Progress texts are read on every access. If resourceCulture refers to a different
        /// culture at a later read, the same property returns that culture's text with no
        /// notification to earlier readers.
        /// </summary>
        internal static string ProgressIndicator_Processing {
            get {
                return ResourceManager.GetString("ProgressIndicator_Processing", resourceCulture);
            }
        }
        
        /// <summary>
        /// Processing and Authenticating are two independent keys. Returning one says nothing about
        /// whether the other resolves.
        /// </summary>
        internal static string ProgressIndicator_Authenticating {
            get {
                return ResourceManager.GetString("ProgressIndicator_Authenticating", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CarouselView keys title a group of strings whose only shared trait is their prefix.
        /// The getters impose no order on how they are shown.
        /// </summary>
        internal static string CarouselView_CarouselTitle {
            get {
                return ResourceManager.GetString("CarouselView_CarouselTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// CarouselView_SignUp and CarouselView_CreateAccount are distinct keys even if their
        /// stored texts happen to match. Changing one entry leaves the other untouched.
        /// </summary>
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
        
        /// <summary>
        /// CarouselView_AlreadyHaveAnAccount and SignUpView_AlreadyHaveAnAccount are separate keys
        /// that resolve independently and can hold different text.
        /// </summary>
        internal static string CarouselView_AlreadyHaveAnAccount {
            get {
                return ResourceManager.GetString("CarouselView_AlreadyHaveAnAccount", resourceCulture);
            }
        }
        
        /// <summary>
        /// SignUpView_SignIn is looked up under the SignUpView prefix. LiveAccountSignIn_SignIn and
        /// LoginView_SignInButton are different keys with their own entries.
        /// </summary>
        internal static string SignUpView_SignIn {
            get {
                return ResourceManager.GetString("SignUpView_SignIn", resourceCulture);
            }
        }
        
        /// <summary>
        /// CreateAccountTitle, CreateAccountSubtitle and CreateAccount are three separate entries.
        /// A heading, a subheading and a button label can therefore be translated independently.
        /// </summary>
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
        
        /// <summary>
        /// This is a different key from CarouselView_CreateAccount, so the two labels can diverge
        /// in any culture.
        /// </summary>
        internal static string SignUpView_CreateAccount {
            get {
                return ResourceManager.GetString("SignUpView_CreateAccount", resourceCulture);
            }
        }
        
        /// <summary>
        /// UserDetailsView_Title heads a run of UserDetailsView keys. Each getter is self-contained
        /// and reads only its own entry.
        /// </summary>
        internal static string UserDetailsView_Title {
            get {
                return ResourceManager.GetString("UserDetailsView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four salutation keys, Mr, Mrs, Miss and Dr, carry the spelling Saluatation. The
        /// lookup needs that exact spelling, because the name is matched as written in the literal.
        /// </summary>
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
        
        /// <summary>
        /// These salutation getters return display text only. Mapping a chosen label back to a
        /// stored value is not done in this class.
        /// </summary>
        internal static string UserDetailsView_Saluatation_Dr {
            get {
                return ResourceManager.GetString("UserDetailsView_Saluatation_Dr", resourceCulture);
            }
        }
        
        /// <summary>
        /// FirstName and LastName are separate keys, so a resource set can order or word them
        /// without affecting each other.
        /// </summary>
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
        
        /// <summary>
        /// The Phone label is plain text. No number formatting or validation takes place in this
        /// getter.
        /// </summary>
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
        
        /// <summary>
        /// resourceCulture selects only which language's text is read. This getter applies no date
        /// pattern for that culture and returns the stored label unchanged.
        /// </summary>
        internal static string UserDetailsView_DateOfBirth {
            get {
                return ResourceManager.GetString("UserDetailsView_DateOfBirth", resourceCulture);
            }
        }
        
        /// <summary>
        /// WelcomeBackView has two button labels, each read independently. The class gives no
        /// grouping beyond the shared prefix.
        /// </summary>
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
        
        /// <summary>
        /// The WelcomeView keys are read on demand. Adding an entry to the resource data without a
        /// matching property here leaves it reachable only through a direct GetString call with its
        /// name.
        /// </summary>
        internal static string WelcomeView_SubTitle {
            get {
                return ResourceManager.GetString("WelcomeView_SubTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// WelcomeView_DemoAccount and WelcomeView_LinkAccount are neighbouring keys with no
        /// dependency between their getters.
        /// </summary>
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
        
        /// <summary>
        /// WelcomeView_Regulation may hold longer text than a label. GetString returns it whole,
        /// with any line breaks stored in the entry kept as they are.
        /// </summary>
        internal static string WelcomeView_Regulation {
            get {
                return ResourceManager.GetString("WelcomeView_Regulation", resourceCulture);
            }
        }
        
        /// <summary>
        /// WelcomeView_HaveMentorCode and SignUpEndView_MentorCode are two keys under different
        /// prefixes and can hold unrelated wording.
        /// </summary>
        internal static string WelcomeView_HaveMentorCode {
            get {
                return ResourceManager.GetString("WelcomeView_HaveMentorCode", resourceCulture);
            }
        }
        
        /// <summary>
        /// The LinkAccountView keys include a title, a forgot-details label and two placeholders,
        /// each resolved separately through the same ResourceManager.
        /// </summary>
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
        
        /// <summary>
        /// The key spells UserName with a capital N, while LinkAccountView_UsernameEmail uses
        /// Username. Each literal must match its resource entry exactly as written.
        /// </summary>
        internal static string LinkAccountView_UserNamePlaceholder {
            get {
                return ResourceManager.GetString("LinkAccountView_UserNamePlaceholder", resourceCulture);
            }
        }
        
        /// <summary>
        /// The placeholder text is just a string. Nothing here masks input or ties it to a password
        /// field.
        /// </summary>
        internal static string LinkAccountView_PasswordPlaceholder {
            get {
                return ResourceManager.GetString("LinkAccountView_PasswordPlaceholder", resourceCulture);
            }
        }
        
        /// <summary>
        /// UsernameEmail is a separate entry from UserNamePlaceholder, so one can change while the
        /// other stays the same.
        /// </summary>
        internal static string LinkAccountView_UsernameEmail {
            get {
                return ResourceManager.GetString("LinkAccountView_UsernameEmail", resourceCulture);
            }
        }
        
        /// <summary>
        /// Multiple_Title and Single_Title are two keys. The class offers no method that picks
        /// between them from a count; a caller reads whichever property it needs.
        /// </summary>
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
        
        /// <summary>
        /// The subtitle is one entry shared by whichever of the two titles a caller uses, since
        /// there is only one SubTitle key.
        /// </summary>
        internal static string ChooseTradingAccountView_SubTitle {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_SubTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// PromptTitle and Prompt form a title/body pair looked up separately, like the other pairs
        /// in this class.
        /// </summary>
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
        
        /// <summary>
        /// SuccessTitle and SuccessLinkAccount are independent entries. A success heading can be
        /// present even if the second string returns null.
        /// </summary>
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
        
        /// <summary>
        /// ChooseTradingAccountView_NoAccounts is an ordinary key. The empty-list condition is not
        /// checked here, and reading the property has no effect.
        /// </summary>
        internal static string ChooseTradingAccountView_NoAccounts {
            get {
                return ResourceManager.GetString("ChooseTradingAccountView_NoAccounts", resourceCulture);
            }
        }
        
        /// <summary>
        /// IsChangedAccount, AbortSignals and SignalProviderHasCopiersException each pair a Title
        /// key with a Body key. The suffix is the only thing distinguishing the halves of a pair.
        /// </summary>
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
        
        /// <summary>
        /// The AbortSignals title and body come from two lookups. With resourceCulture unchanged
        /// between the reads, both resolve against the same culture chain.
        /// </summary>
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
        
        /// <summary>
        /// Exception appears only in the key name. The getter raises nothing and returns the stored
        /// text or null.
        /// </summary>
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
        
        /// <summary>
        /// SignUpView_SharingInfo and SignUpView_Continue begin the second run of SignUpView keys.
        /// Where a property sits in the class has no effect on lookup.
        /// </summary>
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
        
        /// <summary>
        /// SignUpView_AddPhoneNumberTitle is a different key from SignUpAddNumberView_Subtitle and
        /// LoginAddPhoneNumberView_Subtitle. Each screen prefix resolves its own entry.
        /// </summary>
        internal static string SignUpView_AddPhoneNumberTitle {
            get {
                return ResourceManager.GetString("SignUpView_AddPhoneNumberTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// RegisterExistingAccount and RegisterError each provide a Title and a Message key read
        /// through separate getters.
        /// </summary>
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
        
        /// <summary>
        /// The duplicate-link message has its own key. Reading it does not compare or check any
        /// accounts.
        /// </summary>
        internal static string SignUpView_DuplicateAccountLinkErrorMessage {
            get {
                return ResourceManager.GetString("SignUpView_DuplicateAccountLinkErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// VerificationTitle and VerifyButton use the SignUpView prefix.
        /// LoginView_VerificationTitle is a separate entry with the same suffix.
        /// </summary>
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
        
        /// <summary>
        /// The EnterVerificationCodeView error title and message are fetched independently.
        /// EnterVerificationCodeView has several more title/message pairs further down.
        /// </summary>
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
        
        /// <summary>
        /// The VerifyCodeView keys come as Title/Message pairs for a sent code, a missing account
        /// and a lost connection. Each half is its own lookup.
        /// </summary>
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
        
        /// <summary>
        /// VerifyCodeView_NoConnectionTitle and LoginView_NoConnectionTitle are distinct keys, so
        /// the two connection messages can be worded differently per culture.
        /// </summary>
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
        
        /// <summary>
        /// The getter returns the stored text unchanged and fills no placeholders. If passed to
        /// string.Format, the arguments must cover every placeholder index in the text, otherwise a
        /// FormatException is thrown.
        /// </summary>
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
        
        /// <summary>
        /// Five section-specific ValidationErrorsTitle keys, for UserDetails, PersonalDetails,
        /// AddressDetails, TradingExperience and EmploymentDetails, are read by separate getters.
        /// </summary>
        internal static string UserDetails_ValidationErrorsTitle {
            get {
                return ResourceManager.GetString("UserDetails_ValidationErrorsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// BottomButtonView_Next and BottomButtonView_Save are separate labels.
        /// LiveAccountSignUp_Next is yet another key.
        /// </summary>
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
        
        /// <summary>
        /// ExecutionAccount_SignUpErrorsTitle ends in SignUpErrorsTitle rather than
        /// ValidationErrorsTitle. The lookup uses this literal exactly.
        /// </summary>
        internal static string ExecutionAccount_SignUpErrorsTitle {
            get {
                return ResourceManager.GetString("ExecutionAccount_SignUpErrorsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The validation message getters return text only. Deciding whether an email, password,
        /// country or phone number is valid happens outside these properties.
        /// </summary>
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
        
        /// <summary>
        /// The country and phone-number validation keys each pair a Title with a Message. A caller
        /// showing both makes two lookups.
        /// </summary>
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
        
        /// <summary>
        /// ContainsCountryCodeTitle and ContainsCountryCodeMessage are fetched independently. No
        /// number is examined here.
        /// </summary>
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
        
        /// <summary>
        /// VerifyCodeView_ErrorMessage is read like any other key. Its text is separate from
        /// EnterVerificationCodeView_ErrorMessage.
        /// </summary>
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
        
        /// <summary>
        /// The LoginView keys are the largest group here, each still a single independent lookup by
        /// its exact name.
        /// </summary>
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
        
        /// <summary>
        /// LoginAddPhoneNumberView has a Subtitle and a Continue key, distinct from
        /// SignUpView_Continue and LoginView_ContinueButton.
        /// </summary>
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
        
        /// <summary>
        /// EnterVerificationCodeView Title, Subtitle and NoCodeButton are three separate keys
        /// sharing only a prefix.
        /// </summary>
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
        
        /// <summary>
        /// LoginVerifyCodeView_ConfirmButton uses its own prefix and so resolves independently of
        /// the EnterVerificationCodeView texts.
        /// </summary>
        internal static string LoginVerifyCodeView_ConfirmButton {
            get {
                return ResourceManager.GetString("LoginVerifyCodeView_ConfirmButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// VerificationDone and VerificationEnterCode are two LoginView strings. The getters carry
        /// no notion of which verification step is current.
        /// </summary>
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
        
        /// <summary>
        /// Action_Title heads three action keys, ResendCode, CodeViaEmail and CheckNumber. Each is
        /// fetched separately, and reading one triggers none of the others.
        /// </summary>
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
        
        /// <summary>
        /// The LoginView button and placeholder keys are plain entries. Placeholders are returned
        /// as stored text and set nothing on any control.
        /// </summary>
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
        
        /// <summary>
        /// DontHaveAnAccount and SignUpButton are separate keys, so the prompt and the button label
        /// can be translated independently.
        /// </summary>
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
        
        /// <summary>
        /// NumberConfirmation has a Title, a Message and Yes/No labels, four keys read by four
        /// getters. A missing label returns null on its own.
        /// </summary>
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
        
        /// <summary>
        /// The error-title key for the verification code is shared by name only with the
        /// missing-digits message that follows. Each is its own lookup.
        /// </summary>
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
        
        /// <summary>
        /// LoginView_NoConnection and LoginView_LoginError each provide a Title/Message pair
        /// resolved through the same ResourceManager call.
        /// </summary>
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
        
        /// <summary>
        /// InvalidCodeTitle and InvalidCodeMessage sit under the EnterVerificationCodeView prefix,
        /// apart from the ErrorTitle and ErrorMessage keys of the same prefix.
        /// </summary>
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
        
        /// <summary>
        /// MoreNewMessagesText and NewMessagesText are plain strings. The getter inserts no count,
        /// so any number shown with them is added by the caller.
        /// </summary>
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
        
        /// <summary>
        /// The TradeMsgView keys are short labels such as Copy, Challenge, Edit and Close. Each
        /// getter returns one stored word or phrase and performs no action.
        /// </summary>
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
        
        /// <summary>
        /// TradeMsgView_Or is a separate entry. Joining it between other labels is not done in this
        /// class.
        /// </summary>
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
        
        /// <summary>
        /// TradeMsgView_Closed and TradeMsgView_Close are different keys that differ only by the
        /// final d, and each resolves its own entry.
        /// </summary>
        internal static string TradeMsgView_Closed {
            get {
                return ResourceManager.GetString("TradeMsgView_Closed", resourceCulture);
            }
        }
        
        /// <summary>
        /// The LiveAccountSignUp keys cover titles for several steps. The getters encode no step
        /// order, and each can be read at any time.
        /// </summary>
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
        
        /// <summary>
        /// AccountOptionsView_Title sits among the LiveAccountSignUp keys here. Its position has no
        /// bearing on lookup, which uses the literal alone.
        /// </summary>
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
        
        /// <summary>
        /// TradingExperienceTitle and TradingExperienceSubTitle are separate entries, so a culture
        /// can provide one without the other.
        /// </summary>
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
        
        /// <summary>
        /// The LiveAccountSignIn prefix covers two keys, AccountDetailsTitle and SignIn, distinct
        /// from the LiveAccountSignUp entries around them.
        /// </summary>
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
        
        /// <summary>
        /// The application-complete description may be long text. GetString returns the full stored
        /// string with no truncation.
        /// </summary>
        internal static string LiveAccountSignUp_ApplicationCompleteDescription {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_ApplicationCompleteDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// LiveAccountSignUp_AcceptTermsTitle is read on each access like every other property. No
        /// acceptance state is stored or checked.
        /// </summary>
        internal static string LiveAccountSignUp_AcceptTermsTitle {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_AcceptTermsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The AddressDetails keys are field labels read one per getter. Adding a field means
        /// adding both a resource entry and a property whose literal matches it.
        /// </summary>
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
        
        /// <summary>
        /// AddressDetails_PostCode is a field label, while AddressValidation_PostCode further down
        /// is a separate key under a validation prefix.
        /// </summary>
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
        
        /// <summary>
        /// AddressDetails_MobileNumber is its own key, distinct from UserDetailsView_Phone, so the
        /// two phone labels can differ per culture.
        /// </summary>
        internal static string AddressDetails_MobileNumber {
            get {
                return ResourceManager.GetString("AddressDetails_MobileNumber", resourceCulture);
            }
        }
        
        /// <summary>
        /// AccountType and TradingCurrency are labels. Their matching validation errors below are
        /// separate keys looked up independently.
        /// </summary>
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
        
        /// <summary>
        /// The currency validation text is returned as stored. No currency is checked here.
        /// </summary>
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
        
        /// <summary>
        /// Five experience labels, SpreadBetting, CFD, FX, Shares and Options, are matched by five
        /// ValidationError keys. The pairing exists only in the names.
        /// </summary>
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
        
        /// <summary>
        /// Each experience validation error is a separate lookup. One market's error text can exist
        /// while another's returns null.
        /// </summary>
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
        
        /// <summary>
        /// OccupationalExperience and Qualified are single keys under the TradingExperience prefix,
        /// read like the rest.
        /// </summary>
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
        
        /// <summary>
        /// Never, Rarely, Ocassionally and Frequently are four frequency labels. Their order of use
        /// is not defined here.
        /// </summary>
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
        
        /// <summary>
        /// The key is spelled Ocassionally, and that exact spelling is what the lookup searches for
        /// in the resource data.
        /// </summary>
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
        
        /// <summary>
        /// Five employment-status labels, Employed, SelfEmployed, Retired, Unemployed and Student,
        /// each come from their own key. This class does not map them to any status value.
        /// </summary>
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
        
        /// <summary>
        /// EmploymentDetails_EmploymentStatusStudent is the last property in the class. It resolves
        /// like every other getter, with no dependency on anything declared before it.
        /// </summary>
        internal static string EmploymentDetails_EmploymentStatusStudent {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentStatusStudent", resourceCulture);
            }
        }
    }
}
