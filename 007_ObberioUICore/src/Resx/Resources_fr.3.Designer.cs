namespace Obberio.UI.Core.Resx {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    internal partial class Resources_fr {
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Your Hit Stop
        /// </summary>
        internal static string FeedTrade_EventDescription_HitLimit {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_HitLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à updated stop: {0}
        /// </summary>
        internal static string FeedTrade_EventDescription_UpdatedStop {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_UpdatedStop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à updated limit: {0}
        /// </summary>
        internal static string FeedTrade_EventDescription_UpdatedLimit {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_UpdatedLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Your order for
        /// </summary>
        internal static string FeedTrade_EventDescription_Pending {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Pending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cancelled order for
        /// </summary>
        internal static string FeedTrade_EventDescription_Cancelled {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Cancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Trade shared to Whisper group
        /// </summary>
        internal static string FeedTrade_EventDescription_Shared {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Shared", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Margin call closed
        /// </summary>
        internal static string FeedTrade_EventDescription_MarginCallClosed {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_MarginCallClosed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Market expiry closed
        ///  </summary>
        internal static string FeedTrade_EventDescription_MarketExpiryClosed {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_MarketExpiryClosed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Order filled on
        /// </summary>
        internal static string FeedTrade_EventDescription_Filled {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Filled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Copy
        /// </summary>
        internal static string TradeActionButton_CopyText {
            get {
                return ResourceManager.GetString("TradeActionButton_CopyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Inverse
        /// </summary>
        internal static string TradeActionButton_InverseText {
            get {
                return ResourceManager.GetString("TradeActionButton_InverseText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Edit
        /// </summary>
        internal static string TradeActionButton_EditText {
            get {
                return ResourceManager.GetString("TradeActionButton_EditText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Close
        /// </summary>
        internal static string TradeActionButton_CloseText {
            get {
                return ResourceManager.GetString("TradeActionButton_CloseText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Profit
        /// </summary>
        internal static string TradeActionButton_ClosedTradeProfitText {
            get {
                return ResourceManager.GetString("TradeActionButton_ClosedTradeProfitText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Loss
        /// </summary>
        internal static string TradeActionButton_ClosedTradeLossText {
            get {
                return ResourceManager.GetString("TradeActionButton_ClosedTradeLossText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Even
        /// </summary>
        internal static string TradeActionButton_ClosedTradeEvenText {
            get {
                return ResourceManager.GetString("TradeActionButton_ClosedTradeEvenText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cancelled
        /// </summary>
        internal static string TradeActionButton_ClosedTradeCancelledOrderText {
            get {
                return ResourceManager.GetString("TradeActionButton_ClosedTradeCancelledOrderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Closed
        /// </summary>
        internal static string TradeActionButton_ClosedTradeText {
            get {
                return ResourceManager.GetString("TradeActionButton_ClosedTradeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à You
        /// </summary>
        internal static string PositionView_You {
            get {
                return ResourceManager.GetString("PositionView_You", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0}+
        /// </summary>
        internal static string Aggregate_CountStringFormat {
            get {
                return ResourceManager.GetString("Aggregate_CountStringFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Here&apos;s a trade you may like
        /// </summary>
        internal static string ShareTrade_Caption {
            get {
                return ResourceManager.GetString("ShareTrade_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Here&apos;s an order you may like
        /// </summary>
        internal static string ShareOrder_Caption {
            get {
                return ResourceManager.GetString("ShareOrder_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Share
        /// </summary>
        internal static string Share_PrimaryAction {
            get {
                return ResourceManager.GetString("Share_PrimaryAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Copy
        /// </summary>
        internal static string Share_CopyAction {
            get {
                return ResourceManager.GetString("Share_CopyAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Share with friends
        /// </summary>
        internal static string Share_Title {
            get {
                return ResourceManager.GetString("Share_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à before sharing, please login or create an account.
        /// </summary>
        internal static string AlertMessage_Share {
            get {
                return ResourceManager.GetString("AlertMessage_Share", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Check it out!
        /// </summary>
        internal static string Share_LinkMessage {
            get {
                return ResourceManager.GetString("Share_LinkMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Create Account
        /// </summary>
        internal static string WelcomeView_CreateAccountLabel {
            get {
                return ResourceManager.GetString("WelcomeView_CreateAccountLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Choose your broker
        /// </summary>
        internal static string BrokerView_Title {
            get {
                return ResourceManager.GetString("BrokerView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Broker
        /// </summary>
        internal static string BrokerView_PickerTitle {
            get {
                return ResourceManager.GetString("BrokerView_PickerTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Must be 18 years or older
        /// </summary>
        internal static string BrokerView_SupportText {
            get {
                return ResourceManager.GetString("BrokerView_SupportText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Use demo account
        /// </summary>
        internal static string BrokerView_UseDemoAccount {
            get {
                return ResourceManager.GetString("BrokerView_UseDemoAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Activate Demo Account
        /// </summary>
        internal static string BrokerView_DemoAccountActivateTitle {
            get {
                return ResourceManager.GetString("BrokerView_DemoAccountActivateTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Please link your demo account to your profile to start trading
        /// </summary>
        internal static string BrokerView_DemoAccountMessage {
            get {
                return ResourceManager.GetString("BrokerView_DemoAccountMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Demo Account Set Up Process Started
        /// </summary>
        internal static string BrokerView_DemoAccountSuccess {
            get {
                return ResourceManager.GetString("BrokerView_DemoAccountSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Don&apos;t have an account yet?
        /// </summary>
        internal static string BrokerLoginView_NoAccount {
            get {
                return ResourceManager.GetString("BrokerLoginView_NoAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Create one now
        /// </summary>
        internal static string BrokerLoginView_CreateAccount {
            get {
                return ResourceManager.GetString("BrokerLoginView_CreateAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Account Required
        /// </summary>
        internal static string TradeItemView_BrokerRequiredTitle {
            get {
                return ResourceManager.GetString("TradeItemView_BrokerRequiredTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sign Up
        /// </summary>
        internal static string TradeItemView_BrokerSignUp {
            get {
                return ResourceManager.GetString("TradeItemView_BrokerSignUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Link Account
        /// </summary>
        internal static string TradeItemView_BrokerLink {
            get {
                return ResourceManager.GetString("TradeItemView_BrokerLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ok
        /// </summary>
        internal static string TradeItemView_AlertCancel {
            get {
                return ResourceManager.GetString("TradeItemView_AlertCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CFD trading carries a high level of risk since leverage  can work both to the clients advantage and disadvantage. As such, you may sustain a total loss of initial deposit and therefore should not speculate with capital that they cannot afford to lose. You should be  aware of all the risks associated with CFD trading and seek advice from an independent financial advisor if you have any doubts.
        /// </summary>
        internal static string BrokerView_RiskWarning_CFD {
            get {
                return ResourceManager.GetString("BrokerView_RiskWarning_CFD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Execution provider inactive
        /// </summary>
        internal static string BrokerViewModel_ErrorLoadingBroker_Heading {
            get {
                return ResourceManager.GetString("BrokerViewModel_ErrorLoadingBroker_Heading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sorry, it looks like your selected execution provider is not active in the demo environment. Please try again later. Error: {0}
        /// </summary>
        internal static string BrokerViewModel_ErrorLoadingBroker_Message {
            get {
                return ResourceManager.GetString("BrokerViewModel_ErrorLoadingBroker_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Activate Live Account
        /// </summary>
        internal static string ActivateLiveAccount_Header {
            get {
                return ResourceManager.GetString("ActivateLiveAccount_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Your provider has indicated you need to perform an additional step in order to start trading with a real account, open {0}?
        /// </summary>
        internal static string ActivateLiveAccount_Prompt {
            get {
                return ResourceManager.GetString("ActivateLiveAccount_Prompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Please complete the signup.
        /// </summary>
        internal static string ActivateLiveAccount_Message {
            get {
                return ResourceManager.GetString("ActivateLiveAccount_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Log in to {0}
        /// </summary>
        internal static string BrokerLogin_Header {
            get {
                return ResourceManager.GetString("BrokerLogin_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Link Account
        /// </summary>
        internal static string AccountProfileView_LinkAccount {
            get {
                return ResourceManager.GetString("AccountProfileView_LinkAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Top Up
        /// </summary>
        internal static string AccountProfileView_TopUp {
            get {
                return ResourceManager.GetString("AccountProfileView_TopUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Account Required
        /// </summary>
        internal static string AccountProfileView_BrokerRequiredTitle {
            get {
                return ResourceManager.GetString("AccountProfileView_BrokerRequiredTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sign Up
        /// </summary>
        internal static string AccountProfileView_BrokerSignUp {
            get {
                return ResourceManager.GetString("AccountProfileView_BrokerSignUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Link {0} account
        /// </summary>
        internal static string AccountProfileView_BrokerLink {
            get {
                return ResourceManager.GetString("AccountProfileView_BrokerLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ok
        /// </summary>
        internal static string AccountProfileView_AlertCancel {
            get {
                return ResourceManager.GetString("AccountProfileView_AlertCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Password
        /// </summary>
        internal static string UserDetailsView_Password {
            get {
                return ResourceManager.GetString("UserDetailsView_Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Almost there...
        /// </summary>
        internal static string ApplicationCompleteView_Header {
            get {
                return ResourceManager.GetString("ApplicationCompleteView_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à We will review your application within the next 48 hours and notify you when complete.
        /// </summary>
        internal static string ApplicationCompleteView_ParagraphOne {
            get {
                return ResourceManager.GetString("ApplicationCompleteView_ParagraphOne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à If you verified your address over the phone or using {0}, activate live trading in the FCA Web Trader to start trading immediately
        /// </summary>
        internal static string ApplicationCompleteView_ParagraphTwo {
            get {
                return ResourceManager.GetString("ApplicationCompleteView_ParagraphTwo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à activate live trading
        /// </summary>
        internal static string ApplicationCompleteView_ActivateLiveAccountSpan {
            get {
                return ResourceManager.GetString("ApplicationCompleteView_ActivateLiveAccountSpan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à If you have any questions in the meantime please contact us.
        /// </summary>
        internal static string ApplicationCompleteView_ParagraphThree {
            get {
                return ResourceManager.GetString("ApplicationCompleteView_ParagraphThree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Here&apos;s suggested traders to start with
        /// </summary>
        internal static string MatchMarketsListView_SuggestedHeader {
            get {
                return ResourceManager.GetString("MatchMarketsListView_SuggestedHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Based on your experience and interest level
        /// </summary>
        internal static string MatchMarketsListView_SuggestedBody {
            get {
                return ResourceManager.GetString("MatchMarketsListView_SuggestedBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Help us find your first match!
        /// </summary>
        internal static string MatchMarketsListView_NotFoundHeader {
            get {
                return ResourceManager.GetString("MatchMarketsListView_NotFoundHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Go back a section and review your selections
        /// </summary>
        internal static string MatchMarketsListView_NotFoundBody {
            get {
                return ResourceManager.GetString("MatchMarketsListView_NotFoundBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CityIndex
        /// </summary>
        internal static string ExecutionProvider_CityIndex {
            get {
                return ResourceManager.GetString("ExecutionProvider_CityIndex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à InterTrader
        /// </summary>
        internal static string ExecutionProvider_InterTrader {
            get {
                return ResourceManager.GetString("ExecutionProvider_InterTrader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cancel account
        ///
        ///  Are you sure you&apos;d like to cancel opening your account?
        /// </summary>
        internal static string ObberioWebViewCancelMessage {
            get {
                return ResourceManager.GetString("ObberioWebViewCancelMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cancel account
        /// </summary>
        internal static string ObberioWebViewCancelSignup_Heading {
            get {
                return ResourceManager.GetString("ObberioWebViewCancelSignup_Heading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à We&apos;re sorry... something went wrong
        /// </summary>
        internal static string SignupApplicationHasError_Heading {
            get {
                return ResourceManager.GetString("SignupApplicationHasError_Heading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Your broker will help fix this issue if you {0} them.
        /// </summary>
        internal static string SignupApplicationHasError_Message {
            get {
                return ResourceManager.GetString("SignupApplicationHasError_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Top Up Successful
        /// </summary>
        internal static string WalletTopUpSuccessAlert_Title {
            get {
                return ResourceManager.GetString("WalletTopUpSuccessAlert_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Top up secured successfully. Please contact your provider {0} if the funds do not display, within 24 hours, on your wallet.
        /// </summary>
        internal static string WalletTopUpSuccessAlert_Message {
            get {
                return ResourceManager.GetString("WalletTopUpSuccessAlert_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ok
        /// </summary>
        internal static string WalletTopUpSuccessAlert_Ok {
            get {
                return ResourceManager.GetString("WalletTopUpSuccessAlert_Ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sign In to Your Execution Provider
        /// </summary>
        internal static string InvalidExecutionCredentials_Title {
            get {
                return ResourceManager.GetString("InvalidExecutionCredentials_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Go to the web portal and log in using the username and password that was provided to you by your execution provider.
        /// </summary>
        internal static string InvalidExecutionCredentials_Description {
            get {
                return ResourceManager.GetString("InvalidExecutionCredentials_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à We Were Unable to Log You In
        /// </summary>
        internal static string LoginFailedException_Title {
            get {
                return ResourceManager.GetString("LoginFailedException_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to log you in. You can try again or log in later in the web portal.
        /// </summary>
        internal static string LoginFailedException_Description {
            get {
                return ResourceManager.GetString("LoginFailedException_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Let&apos;s connect your profile to your expertise...
        /// </summary>
        internal static string OnBoardingTagsView_Title {
            get {
                return ResourceManager.GetString("OnBoardingTagsView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Select a variety of relevant tags to help other traders find you based on shared experience, and facilitate networking.
        /// </summary>
        internal static string OnBoardingTagsView_Subtitle {
            get {
                return ResourceManager.GetString("OnBoardingTagsView_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à You’re missing some tags!
        /// </summary>
        internal static string OnBoardingTagsView_AlertHeader {
            get {
                return ResourceManager.GetString("OnBoardingTagsView_AlertHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Please fill out your profile with as many STRENGTHS as possible to start using the app. You can always modify these under “My Tags” on your profile screen if your strengths change.
        /// </summary>
        internal static string OnBoardingTagsView_AlertMessage {
            get {
                return ResourceManager.GetString("OnBoardingTagsView_AlertMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Beginner
        /// </summary>
        internal static string OnBoardingTags_Beginner {
            get {
                return ResourceManager.GetString("OnBoardingTags_Beginner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Intermediate
        /// </summary>
        internal static string OnBoardingTags_Intermediate {
            get {
                return ResourceManager.GetString("OnBoardingTags_Intermediate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Expert
        /// </summary>
        internal static string OnBoardingTags_Expert {
            get {
                return ResourceManager.GetString("OnBoardingTags_Expert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mentor
        /// </summary>
        internal static string OnBoardingTags_Mentor {
            get {
                return ResourceManager.GetString("OnBoardingTags_Mentor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Forex
        /// </summary>
        internal static string OnBoardingTags_Forex {
            get {
                return ResourceManager.GetString("OnBoardingTags_Forex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indices
        /// </summary>
        internal static string OnBoardingTags_Indices {
            get {
                return ResourceManager.GetString("OnBoardingTags_Indices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commodities
        /// </summary>
        internal static string OnBoardingTags_Commodities {
            get {
                return ResourceManager.GetString("OnBoardingTags_Commodities", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Equities
        /// </summary>
        internal static string OnBoardingTags_Equities {
            get {
                return ResourceManager.GetString("OnBoardingTags_Equities", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bonds
        /// </summary>
        internal static string OnBoardingTags_Bonds {
            get {
                return ResourceManager.GetString("OnBoardingTags_Bonds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cryptocurrency
        /// </summary>
        internal static string OnBoardingTags_Cryptocurrency {
            get {
                return ResourceManager.GetString("OnBoardingTags_Cryptocurrency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Not sure
        /// </summary>
        internal static string OnBoardingTags_MarketsNotSure {
            get {
                return ResourceManager.GetString("OnBoardingTags_MarketsNotSure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Long-term
        /// </summary>
        internal static string OnBoardingTags_LongTerm {
            get {
                return ResourceManager.GetString("OnBoardingTags_LongTerm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Medium-term
        /// </summary>
        internal static string OnBoardingTags_MediumTerm {
            get {
                return ResourceManager.GetString("OnBoardingTags_MediumTerm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Short-term
        /// </summary>
        internal static string OnBoardingTags_ShortTerm {
            get {
                return ResourceManager.GetString("OnBoardingTags_ShortTerm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Not sure
        /// </summary>
        internal static string OnBoardingTags_TradeDurationNotSure {
            get {
                return ResourceManager.GetString("OnBoardingTags_TradeDurationNotSure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Learn how to trade
        /// </summary>
        internal static string OnBoardingTags_LearnToTrade {
            get {
                return ResourceManager.GetString("OnBoardingTags_LearnToTrade", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Copy trades from experts
        /// </summary>
        internal static string OnBoardingTags_CopyExperts {
            get {
                return ResourceManager.GetString("OnBoardingTags_CopyExperts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Trade with friends
        /// </summary>
        internal static string OnBoardingTags_TradeWithFriends {
            get {
                return ResourceManager.GetString("OnBoardingTags_TradeWithFriends", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Meet other traders
        /// </summary>
        internal static string OnBoardingTags_MeetOtherTraders {
            get {
                return ResourceManager.GetString("OnBoardingTags_MeetOtherTraders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Find great trades
        /// </summary>
        internal static string OnBoardingTags_FindGreatTrades {
            get {
                return ResourceManager.GetString("OnBoardingTags_FindGreatTrades", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Monetise my signals
        /// </summary>
        internal static string OnBoardingTags_MonetiseMySignals {
            get {
                return ResourceManager.GetString("OnBoardingTags_MonetiseMySignals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Analyse my performance
        /// </summary>
        internal static string OnBoardingTags_AnalysePerformance {
            get {
                return ResourceManager.GetString("OnBoardingTags_AnalysePerformance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Compare myself to others
        /// </summary>
        internal static string OnBoardingTags_CompareMyselfToOthers {
            get {
                return ResourceManager.GetString("OnBoardingTags_CompareMyselfToOthers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Trading experience
        /// </summary>
        internal static string OnBoardingTags_TradingExperienceHeader {
            get {
                return ResourceManager.GetString("OnBoardingTags_TradingExperienceHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Markets
        /// </summary>
        internal static string OnBoardingTags_MarketsHeader {
            get {
                return ResourceManager.GetString("OnBoardingTags_MarketsHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Trade duration
        /// </summary>
        internal static string OnBoardingTags_TradeDurationHeader {
            get {
                return ResourceManager.GetString("OnBoardingTags_TradeDurationHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Goals
        /// </summary>
        internal static string OnBoardingTags_GoalsHeader {
            get {
                return ResourceManager.GetString("OnBoardingTags_GoalsHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Non-expiring market
        /// </summary>
        internal static string NonExpiringMarket {
            get {
                return ResourceManager.GetString("NonExpiringMarket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Couldn&apos;t post comment
        /// </summary>
        internal static string Comments_CouldNotPostComment {
            get {
                return ResourceManager.GetString("Comments_CouldNotPostComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unavailable Bid / Offer
        /// </summary>
        internal static string MarketTradeVM_PriceNotLoaded {
            get {
                return ResourceManager.GetString("MarketTradeVM_PriceNotLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bid or offer price have been unavailable for too long. Please close the popup and wait a moment while we reload it.
        /// </summary>
        internal static string MarketTradeVM_PriceNotLoadedDetail {
            get {
                return ResourceManager.GetString("MarketTradeVM_PriceNotLoadedDetail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Market Closed
        /// </summary>
        internal static string MarketTradeVM_MarketClosed {
            get {
                return ResourceManager.GetString("MarketTradeVM_MarketClosed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to place order / trade because the market is closed
        /// </summary>
        internal static string MarketTradeVM_MarketClosedDetail {
            get {
                return ResourceManager.GetString("MarketTradeVM_MarketClosedDetail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Missing Stake Size
        /// </summary>
        internal static string MarketTradeVM_MissingQuantity {
            get {
                return ResourceManager.GetString("MarketTradeVM_MissingQuantity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Please set your Stake Size to continue.
        /// </summary>
        internal static string MarketTradeVM_SetQuantity {
            get {
                return ResourceManager.GetString("MarketTradeVM_SetQuantity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Invalid Stop Loss
        /// </summary>
        internal static string MarketTradeVM_InvalidStop {
            get {
                return ResourceManager.GetString("MarketTradeVM_InvalidStop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Please set your Stop Loss to continue.
        /// </summary>
        internal static string MarketTradeVM_SetStop {
            get {
                return ResourceManager.GetString("MarketTradeVM_SetStop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Invalid Take Profit
        /// </summary>
        internal static string MarketTradeVM_InvalidLimit {
            get {
                return ResourceManager.GetString("MarketTradeVM_InvalidLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Please set your Take Profit to continue.
        /// </summary>
        internal static string MarketTradeVM_SetLimit {
            get {
                return ResourceManager.GetString("MarketTradeVM_SetLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Access Denied
        /// </summary>
        internal static string MarketTradeVM_UnableToOpenTrade {
            get {
                return ResourceManager.GetString("MarketTradeVM_UnableToOpenTrade", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Invalid Order Price
        /// </summary>
        internal static string MarketTradeVM_MissingOrderPrice {
            get {
                return ResourceManager.GetString("MarketTradeVM_MissingOrderPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Please set your Order Price to continue.
        /// </summary>
        internal static string MarketTradeVM_SetOrderPrice {
            get {
                return ResourceManager.GetString("MarketTradeVM_SetOrderPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to Load Order
        /// </summary>
        internal static string UnableToLoadOrder_Title {
            get {
                return ResourceManager.GetString("UnableToLoadOrder_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à We were unable to load your order for viewing and editing. Please try again later.
        /// </summary>
        internal static string UnableToLoadOrder_Detail {
            get {
                return ResourceManager.GetString("UnableToLoadOrder_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Invalid Trigger Price
        /// </summary>
        internal static string InvalidTriggerPrice_Title {
            get {
                return ResourceManager.GetString("InvalidTriggerPrice_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Please set your Entry Price to continue.
        /// </summary>
        internal static string InvalidTriggerPrice_Detail {
            get {
                return ResourceManager.GetString("InvalidTriggerPrice_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to Update Trade
        /// </summary>
        internal static string UnableToUpdateTrade_Title {
            get {
                return ResourceManager.GetString("UnableToUpdateTrade_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à You won&apos;t be able to update the trade just yet, please check the network and try again.
        /// </summary>
        internal static string UnableToUpdateTrade_Detail {
            get {
                return ResourceManager.GetString("UnableToUpdateTrade_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à You won&apos;t be able to update the position just yet, please check the network and try again.
        /// </summary>
        internal static string UnableToUpdatePosition_Detail {
            get {
                return ResourceManager.GetString("UnableToUpdatePosition_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to Load Position
        /// </summary>
        internal static string UnableToLoadPosition_Title {
            get {
                return ResourceManager.GetString("UnableToLoadPosition_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à We were unable to load your position for viewing and editing. Please try again later.
        /// </summary>
        internal static string UnableToLoadPosition_Detail {
            get {
                return ResourceManager.GetString("UnableToLoadPosition_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Invalid Direction
        /// </summary>
        internal static string TradeDirectionNotSelected_Title {
            get {
                return ResourceManager.GetString("TradeDirectionNotSelected_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Please set your trade direction to continue.
        /// </summary>
        internal static string TradeDirectionNotSelected_Detail {
            get {
                return ResourceManager.GetString("TradeDirectionNotSelected_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Information
        /// </summary>
        internal static string Information_Title {
            get {
                return ResourceManager.GetString("Information_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Stake size cannot be negative
        /// </summary>
        internal static string StakeSizeCannotBeNegative {
            get {
                return ResourceManager.GetString("StakeSizeCannotBeNegative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Stake size cannot be less than {0}
        /// </summary>
        internal static string StakeSizeLessThanMin {
            get {
                return ResourceManager.GetString("StakeSizeLessThanMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Stake size cannot be greater than {0}
        /// </summary>
        internal static string StakeSizeGreaterThanMax {
            get {
                return ResourceManager.GetString("StakeSizeGreaterThanMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Please enter a stake size
        /// </summary>
        internal static string EnterStakeSize {
            get {
                return ResourceManager.GetString("EnterStakeSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Automatic login
        /// </summary>
        internal static string AutoLoginPrompt_Title {
            get {
                return ResourceManager.GetString("AutoLoginPrompt_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à For your convenience, please allow the app to connect to the web trader using your login details.
        /// </summary>
        internal static string AutoLoginPrompt_Message {
            get {
                return ResourceManager.GetString("AutoLoginPrompt_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enable
        /// </summary>
        internal static string AutoLoginPrompt_Enable {
            get {
                return ResourceManager.GetString("AutoLoginPrompt_Enable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to send code
        /// </summary>
        internal static string UnableToSendCode_Title {
            get {
                return ResourceManager.GetString("UnableToSendCode_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Please try again ensuring you have a valid email address or alternatively contact support.
        /// </summary>
        internal static string UnableToSendCode_Message {
            get {
                return ResourceManager.GetString("UnableToSendCode_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Report this comment?
        /// </summary>
        internal static string MarketTradeViewModel_AddComment {
            get {
                return ResourceManager.GetString("MarketTradeViewModel_AddComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Order Validation
        /// </summary>
        internal static string OrderValidation_OrderValidationTitle {
            get {
                return ResourceManager.GetString("OrderValidation_OrderValidationTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cannot purchase Stock options or Futures which are significantly far out of the money.
        /// </summary>
        internal static string OrderValidation_MissingTriggerPrice {
            get {
                return ResourceManager.GetString("OrderValidation_MissingTriggerPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cannot find order.
        /// </summary>
        internal static string OrderValidation_MissingOrderType {
            get {
                return ResourceManager.GetString("OrderValidation_MissingOrderType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Buy Stop orders must be {0}.
        /// </summary>
        internal static string OrderValidation_InvalidBuyStopTriggerPrice {
            get {
                return ResourceManager.GetString("OrderValidation_InvalidBuyStopTriggerPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Buy Limit orders must be {0}.
        /// </summary>
        internal static string OrderValidation_InvalidBuyLimitTriggerPrice {
            get {
                return ResourceManager.GetString("OrderValidation_InvalidBuyLimitTriggerPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sell Stop orders must be {0}.
        /// </summary>
        internal static string OrderValidation_InvalidSellStopTriggerPrice {
            get {
                return ResourceManager.GetString("OrderValidation_InvalidSellStopTriggerPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sell Limit orders must be {0}.
        /// </summary>
        internal static string OrderValidation_InvalidSellLimitTriggerPrice {
            get {
                return ResourceManager.GetString("OrderValidation_InvalidSellLimitTriggerPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Notification Settings
        /// </summary>
        internal static string SettingsView_NotificationSettings_Title {
            get {
                return ResourceManager.GetString("SettingsView_NotificationSettings_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Followers&apos; Trades
        /// </summary>
        internal static string SettingsView_NotificationSettings_FollowersTrades {
            get {
                return ResourceManager.GetString("SettingsView_NotificationSettings_FollowersTrades", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Get notification when your trades are closed
        /// </summary>
        internal static string SettingsView_NotificationSettings_YourTrades {
            get {
                return ResourceManager.GetString("SettingsView_NotificationSettings_YourTrades", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Get notification on new group messages
        /// </summary>
        internal static string SettingsView_NotificationSettings_GroupMessages {
            get {
                return ResourceManager.GetString("SettingsView_NotificationSettings_GroupMessages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Get notification on commented trades
        /// </summary>
        internal static string SettingsView_NotificationSettings_Comments {
            get {
                return ResourceManager.GetString("SettingsView_NotificationSettings_Comments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save notification preferences
        /// </summary>
        internal static string SettingsView_NotificationSettings_UnableToSaveMessage {
            get {
                return ResourceManager.GetString("SettingsView_NotificationSettings_UnableToSaveMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Trade History
        /// </summary>
        internal static string ProfileHistoryView_Title {
            get {
                return ResourceManager.GetString("ProfileHistoryView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Who introduced {0}
        /// </summary>
        internal static string ProfileHistoryView_Mentor {
            get {
                return ResourceManager.GetString("ProfileHistoryView_Mentor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à His/Her reason for opening the app
        /// </summary>
        internal static string ProfileHistoryView_Description {
            get {
                return ResourceManager.GetString("ProfileHistoryView_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Open Trades
        /// </summary>
        internal static string ProfileHistoryView_OpenTitle {
            get {
                return ResourceManager.GetString("ProfileHistoryView_OpenTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Orders
        /// </summary>
        internal static string ProfileHistoryView_OrderTitle {
            get {
                return ResourceManager.GetString("ProfileHistoryView_OrderTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Closed Trades
        /// </summary>
        internal static string ProfileHistoryView_ClosedTitle {
            get {
                return ResourceManager.GetString("ProfileHistoryView_ClosedTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No Open Trades
        /// </summary>
        internal static string ProfileHistoryView_NoOpenTrades {
            get {
                return ResourceManager.GetString("ProfileHistoryView_NoOpenTrades", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No Open Orders
        /// </summary>
        internal static string ProfileHistoryView_NoPendingOrders {
            get {
                return ResourceManager.GetString("ProfileHistoryView_NoPendingOrders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No Closed Trades
        /// </summary>
        internal static string ProfileHistoryView_NoClosedTrades {
            get {
                return ResourceManager.GetString("ProfileHistoryView_NoClosedTrades", resourceCulture);
            }
        }
        
        internal static string Obberio_SupportPhoneNumber {
            get {
                return ResourceManager.GetString("Obberio_SupportPhoneNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à https://stripe.com/docs/payments/wallets
        /// </summary>
        internal static string StripeWebsite {
            get {
                return ResourceManager.GetString("StripeWebsite", resourceCulture);
            }
        }
        
        internal static string BrokerView_Bahamas {
            get {
                return ResourceManager.GetString("BrokerView_Bahamas", resourceCulture);
            }
        }
        
        internal static string BrokerView_UK {
            get {
                return ResourceManager.GetString("BrokerView_UK", resourceCulture);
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
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version
        /// </summary>
        internal static string AppVersion {
            get {
                return ResourceManager.GetString("AppVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Build
        /// </summary>
        internal static string AppBuild {
            get {
                return ResourceManager.GetString("AppBuild", resourceCulture);
            }
        }
        
        internal static string ObberioNetwork {
            get {
                return ResourceManager.GetString("ObberioNetwork", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Start Trading
        /// </summary>
        internal static string TermsView_Welcome {
            get {
                return ResourceManager.GetString("TermsView_Welcome", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Managed By
        /// </summary>
        internal static string TermsView_ManagedBy {
            get {
                return ResourceManager.GetString("TermsView_ManagedBy", resourceCulture);
            }
        }
        
        internal static string TermsView_ObberioExchangeLtd {
            get {
                return ResourceManager.GetString("TermsView_ObberioExchangeLtd", resourceCulture);
            }
        }
        
        internal static string TermsView_ObberioFirmReference {
            get {
                return ResourceManager.GetString("TermsView_ObberioFirmReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Privacy Policy
        /// </summary>
        internal static string TermsView_Policy_PrivacyPolicy {
            get {
                return ResourceManager.GetString("TermsView_Policy_PrivacyPolicy", resourceCulture);
            }
        }
        
        internal static string TermsView_Policy_AgreeTerms {
            get {
                return ResourceManager.GetString("TermsView_Policy_AgreeTerms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Disclaimer &amp; Terms of Use
        /// </summary>
        internal static string TermsView_Policy_TermsConditions {
            get {
                return ResourceManager.GetString("TermsView_Policy_TermsConditions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Terms and Conditions
        /// </summary>
        internal static string TermsView_Policy_WhiteLabelTermsConditionsUri {
            get {
                return ResourceManager.GetString("TermsView_Policy_WhiteLabelTermsConditionsUri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Agree and Continue
        /// </summary>
        internal static string TermsView_AgreeAndContinue {
            get {
                return ResourceManager.GetString("TermsView_AgreeAndContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;Not Set&gt;
        /// </summary>
        internal static string NullValueString {
            get {
                return ResourceManager.GetString("NullValueString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The broker platform integration is a partnership with {0} {1} and has been established to provide users with the best platform to trade from.
        /// </summary>
        internal static string Broker_Partnership {
            get {
                return ResourceManager.GetString("Broker_Partnership", resourceCulture);
            }
        }
        
        internal static string Broker_WhiteLabelReference {
            get {
                return ResourceManager.GetString("Broker_WhiteLabelReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No Execution Account
        /// </summary>
        internal static string AccountProfileViewModel_NoExecutionAccountLinked_Heading {
            get {
                return ResourceManager.GetString("AccountProfileViewModel_NoExecutionAccountLinked_Heading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à This user profile is not linked to an execution account
        /// </summary>
        internal static string AccountProfileViewModel_NoExecutionAccountLinked_Message {
            get {
                return ResourceManager.GetString("AccountProfileViewModel_NoExecutionAccountLinked_Message", resourceCulture);
            }
        }
    }
}
