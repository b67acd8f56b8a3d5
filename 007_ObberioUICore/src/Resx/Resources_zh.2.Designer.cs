namespace Obberio.UI.Core.Resx {
    internal partial class Resources_zh {
        
        internal static string GroupsView_Title {
            get {
                return ResourceManager.GetString("GroupsView_Title", resourceCulture);
            }
        }
        
        internal static string GroupUpdate_MadeAdminEngaged {
            get {
                return ResourceManager.GetString("GroupUpdate#MadeAdminEngaged", resourceCulture);
            }
        }
        
        internal static string GroupUpdate_MadeNonSpectator {
            get {
                return ResourceManager.GetString("GroupUpdate#MadeNonSpectator", resourceCulture);
            }
        }
        
        internal static string GroupUpdate_MadePrivate {
            get {
                return ResourceManager.GetString("GroupUpdate#MadePrivate", resourceCulture);
            }
        }
        
        internal static string GroupUpdate_MadePublic {
            get {
                return ResourceManager.GetString("GroupUpdate#MadePublic", resourceCulture);
            }
        }
        
        internal static string GroupUpdate_MadeSpectator {
            get {
                return ResourceManager.GetString("GroupUpdate#MadeSpectator", resourceCulture);
            }
        }
        
        internal static string GroupView_Edit {
            get {
                return ResourceManager.GetString("GroupView_Edit", resourceCulture);
            }
        }
        
        internal static string GroupView_MemberSectionHeading {
            get {
                return ResourceManager.GetString("GroupView_MemberSectionHeading", resourceCulture);
            }
        }
        
        internal static string GroupView_MemberSectionSeeAll {
            get {
                return ResourceManager.GetString("GroupView_MemberSectionSeeAll", resourceCulture);
            }
        }
        
        internal static string Information_Title {
            get {
                return ResourceManager.GetString("Information_Title", resourceCulture);
            }
        }
        
        internal static string InvalidExecutionCredentials_Title {
            get {
                return ResourceManager.GetString("InvalidExecutionCredentials_Title", resourceCulture);
            }
        }
        
        internal static string InvalidTriggerPrice_Detail {
            get {
                return ResourceManager.GetString("InvalidTriggerPrice_Detail", resourceCulture);
            }
        }
        
        internal static string InvalidTriggerPrice_Title {
            get {
                return ResourceManager.GetString("InvalidTriggerPrice_Title", resourceCulture);
            }
        }
        
        internal static string JoinAtPriceFormatted {
            get {
                return ResourceManager.GetString("JoinAtPriceFormatted", resourceCulture);
            }
        }
        
        internal static string JoinForFree {
            get {
                return ResourceManager.GetString("JoinForFree", resourceCulture);
            }
        }
        
        internal static string JoinGroup_Join {
            get {
                return ResourceManager.GetString("JoinGroup_Join", resourceCulture);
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
        
        internal static string LeaderBoardView_CalculationNote {
            get {
                return ResourceManager.GetString("LeaderBoardView_CalculationNote", resourceCulture);
            }
        }
        
        internal static string LeaderBoardView_Title {
            get {
                return ResourceManager.GetString("LeaderBoardView_Title", resourceCulture);
            }
        }
        
        internal static string LegalsView_Title {
            get {
                return ResourceManager.GetString("LegalsView_Title", resourceCulture);
            }
        }
        
        internal static string LinkAccountView_ForgotDetails {
            get {
                return ResourceManager.GetString("LinkAccountView_ForgotDetails", resourceCulture);
            }
        }
        
        internal static string LinkAccountView_PasswordPlaceholder {
            get {
                return ResourceManager.GetString("LinkAccountView_PasswordPlaceholder", resourceCulture);
            }
        }
        
        internal static string LinkAccountView_Title {
            get {
                return ResourceManager.GetString("LinkAccountView_Title", resourceCulture);
            }
        }
        
        internal static string LinkAccountView_UsernameEmail {
            get {
                return ResourceManager.GetString("LinkAccountView_UsernameEmail", resourceCulture);
            }
        }
        
        internal static string LinkAccountView_UserNamePlaceholder {
            get {
                return ResourceManager.GetString("LinkAccountView_UserNamePlaceholder", resourceCulture);
            }
        }
        
        internal static string LiveAccountFundsChecker_DepositFundsMessage {
            get {
                return ResourceManager.GetString("LiveAccountFundsChecker_DepositFundsMessage", resourceCulture);
            }
        }
        
        internal static string LiveAccountFundsChecker_DepositFundsOK {
            get {
                return ResourceManager.GetString("LiveAccountFundsChecker_DepositFundsOK", resourceCulture);
            }
        }
        
        internal static string LiveAccountFundsChecker_DepositFundsTitle {
            get {
                return ResourceManager.GetString("LiveAccountFundsChecker_DepositFundsTitle", resourceCulture);
            }
        }
        
        internal static string LiveAccountPrompt_SignUp {
            get {
                return ResourceManager.GetString("LiveAccountPrompt_SignUp", resourceCulture);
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
        
        internal static string LiveAccountSignUp_AcceptTermsTitle {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_AcceptTermsTitle", resourceCulture);
            }
        }
        
        internal static string LiveAccountSignUp_AddressDetailsTitle {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_AddressDetailsTitle", resourceCulture);
            }
        }
        
        internal static string LiveAccountSignUp_ApplicationCompleteDescription {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_ApplicationCompleteDescription", resourceCulture);
            }
        }
        
        internal static string LiveAccountSignUp_ApplicationCompleteTitle {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_ApplicationCompleteTitle", resourceCulture);
            }
        }
        
        internal static string LiveAccountSignUp_Complete {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_Complete", resourceCulture);
            }
        }
        
        internal static string LiveAccountSignUp_EmploymentDetailsTitle {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_EmploymentDetailsTitle", resourceCulture);
            }
        }
        
        internal static string LiveAccountSignUp_Next {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_Next", resourceCulture);
            }
        }
        
        internal static string LiveAccountSignUp_PersonalDetailsTitle {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_PersonalDetailsTitle", resourceCulture);
            }
        }
        
        internal static string LiveAccountSignUp_SignUpTitle {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_SignUpTitle", resourceCulture);
            }
        }
        
        internal static string LiveAccountSignUp_TradingExperienceSubTitle {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_TradingExperienceSubTitle", resourceCulture);
            }
        }
        
        internal static string LiveAccountSignUp_TradingExperienceTitle {
            get {
                return ResourceManager.GetString("LiveAccountSignUp_TradingExperienceTitle", resourceCulture);
            }
        }
        
        internal static string LoginAddPhoneNumberView_Continue {
            get {
                return ResourceManager.GetString("LoginAddPhoneNumberView_Continue", resourceCulture);
            }
        }
        
        internal static string LoginAddPhoneNumberView_Subtitle {
            get {
                return ResourceManager.GetString("LoginAddPhoneNumberView_Subtitle", resourceCulture);
            }
        }
        
        internal static string LoginFailedException_Description {
            get {
                return ResourceManager.GetString("LoginFailedException_Description", resourceCulture);
            }
        }
        
        internal static string LoginFailedException_Title {
            get {
                return ResourceManager.GetString("LoginFailedException_Title", resourceCulture);
            }
        }
        
        internal static string LoginVerifyCodeView_ConfirmButton {
            get {
                return ResourceManager.GetString("LoginVerifyCodeView_ConfirmButton", resourceCulture);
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
        
        internal static string LoginView_DontHaveAnAccount {
            get {
                return ResourceManager.GetString("LoginView_DontHaveAnAccount", resourceCulture);
            }
        }
        
        internal static string LoginView_LoginErrorMessage {
            get {
                return ResourceManager.GetString("LoginView_LoginErrorMessage", resourceCulture);
            }
        }
        
        internal static string LoginView_LoginErrorTitle {
            get {
                return ResourceManager.GetString("LoginView_LoginErrorTitle", resourceCulture);
            }
        }
        
        internal static string LoginView_NoConnectionMessage {
            get {
                return ResourceManager.GetString("LoginView_NoConnectionMessage", resourceCulture);
            }
        }
        
        internal static string LoginView_NoConnectionTitle {
            get {
                return ResourceManager.GetString("LoginView_NoConnectionTitle", resourceCulture);
            }
        }
        
        internal static string LoginView_NumberConfirmationMessage {
            get {
                return ResourceManager.GetString("LoginView_NumberConfirmationMessage", resourceCulture);
            }
        }
        
        internal static string LoginView_NumberConfirmationNo {
            get {
                return ResourceManager.GetString("LoginView_NumberConfirmationNo", resourceCulture);
            }
        }
        
        internal static string LoginView_NumberConfirmationTitle {
            get {
                return ResourceManager.GetString("LoginView_NumberConfirmationTitle", resourceCulture);
            }
        }
        
        internal static string LoginView_NumberConfirmationYes {
            get {
                return ResourceManager.GetString("LoginView_NumberConfirmationYes", resourceCulture);
            }
        }
        
        internal static string LoginView_PhonePlaceholder {
            get {
                return ResourceManager.GetString("LoginView_PhonePlaceholder", resourceCulture);
            }
        }
        
        internal static string LoginView_SignInButton {
            get {
                return ResourceManager.GetString("LoginView_SignInButton", resourceCulture);
            }
        }
        
        internal static string LoginView_SignUpButton {
            get {
                return ResourceManager.GetString("LoginView_SignUpButton", resourceCulture);
            }
        }
        
        internal static string LoginView_Title {
            get {
                return ResourceManager.GetString("LoginView_Title", resourceCulture);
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
        
        internal static string LoginView_VerificationTitle {
            get {
                return ResourceManager.GetString("LoginView_VerificationTitle", resourceCulture);
            }
        }
        
        internal static string MainView_Positions_Closed {
            get {
                return ResourceManager.GetString("MainView_Positions_Closed", resourceCulture);
            }
        }
        
        internal static string MainView_Positions_Open {
            get {
                return ResourceManager.GetString("MainView_Positions_Open", resourceCulture);
            }
        }
        
        internal static string MainView_Positions_PendingOrders {
            get {
                return ResourceManager.GetString("MainView_Positions_PendingOrders", resourceCulture);
            }
        }
        
        internal static string MarketHistoryView_ChartInterval {
            get {
                return ResourceManager.GetString("MarketHistoryView_ChartInterval", resourceCulture);
            }
        }
        
        internal static string MarketHistoryView_ChartIntervalDescription {
            get {
                return ResourceManager.GetString("MarketHistoryView_ChartIntervalDescription", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_24HourMarket {
            get {
                return ResourceManager.GetString("MarketInfoView_24HourMarket", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_DailyBreaks {
            get {
                return ResourceManager.GetString("MarketInfoView_DailyBreaks", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_EndTime {
            get {
                return ResourceManager.GetString("MarketInfoView_EndTime", resourceCulture);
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
        
        internal static string MarketInfoView_GraduatedStops {
            get {
                return ResourceManager.GetString("MarketInfoView_GraduatedStops", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_GraduatedStopsCharge {
            get {
                return ResourceManager.GetString("MarketInfoView_GraduatedStopsCharge", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_GraduatedStopsMandatory {
            get {
                return ResourceManager.GetString("MarketInfoView_GraduatedStopsMandatory", resourceCulture);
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
        
        internal static string MarketInfoView_GraduatedStopsNotSupported {
            get {
                return ResourceManager.GetString("MarketInfoView_GraduatedStopsNotSupported", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_GraduatedStopsSetting {
            get {
                return ResourceManager.GetString("MarketInfoView_GraduatedStopsSetting", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_GraduatedStopsSupported {
            get {
                return ResourceManager.GetString("MarketInfoView_GraduatedStopsSupported", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_LowerBound {
            get {
                return ResourceManager.GetString("MarketInfoView_LowerBound", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_Margin {
            get {
                return ResourceManager.GetString("MarketInfoView_Margin", resourceCulture);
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
        
        internal static string MarketInfoView_MarketHours {
            get {
                return ResourceManager.GetString("MarketInfoView_MarketHours", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_MaxStake {
            get {
                return ResourceManager.GetString("MarketInfoView_MaxStake", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_MinStake {
            get {
                return ResourceManager.GetString("MarketInfoView_MinStake", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_NoData {
            get {
                return ResourceManager.GetString("MarketInfoView_NoData", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_RiskUnit {
            get {
                return ResourceManager.GetString("MarketInfoView_RiskUnit", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_Spread {
            get {
                return ResourceManager.GetString("MarketInfoView_Spread", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_SpreadLowerLimit {
            get {
                return ResourceManager.GetString("MarketInfoView_SpreadLowerLimit", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_SpreadUnit {
            get {
                return ResourceManager.GetString("MarketInfoView_SpreadUnit", resourceCulture);
            }
        }
        
        internal static string MarketInfoView_StartTime {
            get {
                return ResourceManager.GetString("MarketInfoView_StartTime", resourceCulture);
            }
        }
        
        internal static string MarketPageView_AddToWatchlistButton {
            get {
                return ResourceManager.GetString("MarketPageView_AddToWatchlistButton", resourceCulture);
            }
        }
        
        internal static string MarketPageView_Error_UnableToAddToWatchlist {
            get {
                return ResourceManager.GetString("MarketPageView_Error_UnableToAddToWatchlist", resourceCulture);
            }
        }
        
        internal static string MarketPageView_Error_UnableToRemoveFromWatchlist {
            get {
                return ResourceManager.GetString("MarketPageView_Error_UnableToRemoveFromWatchlist", resourceCulture);
            }
        }
        
        internal static string MarketPageView_RemoveFromWatchlistButton {
            get {
                return ResourceManager.GetString("MarketPageView_RemoveFromWatchlistButton", resourceCulture);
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
        
        internal static string MarketPriceHistoryView_Interval_FiveMinutes {
            get {
                return ResourceManager.GetString("MarketPriceHistoryView_Interval_FiveMinutes", resourceCulture);
            }
        }
        
        internal static string MarketPriceHistoryView_Interval_OneDay {
            get {
                return ResourceManager.GetString("MarketPriceHistoryView_Interval_OneDay", resourceCulture);
            }
        }
        
        internal static string MarketPriceHistoryView_Interval_OneHour {
            get {
                return ResourceManager.GetString("MarketPriceHistoryView_Interval_OneHour", resourceCulture);
            }
        }
        
        internal static string MarketPriceHistoryView_Interval_OneMinute {
            get {
                return ResourceManager.GetString("MarketPriceHistoryView_Interval_OneMinute", resourceCulture);
            }
        }
        
        internal static string MarketsPageView_AddMarkets_Desc {
            get {
                return ResourceManager.GetString("MarketsPageView_AddMarkets_Desc", resourceCulture);
            }
        }
        
        internal static string MarketsPageView_AddMarkets_Title {
            get {
                return ResourceManager.GetString("MarketsPageView_AddMarkets_Title", resourceCulture);
            }
        }
        
        internal static string MarketsPageView_Title_Watchlist {
            get {
                return ResourceManager.GetString("MarketsPageView_Title_Watchlist", resourceCulture);
            }
        }
        
        internal static string MarketsView_Column_Buy {
            get {
                return ResourceManager.GetString("MarketsView_Column_Buy", resourceCulture);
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
        
        internal static string MarketTradeView_PrimaryTradeBtn {
            get {
                return ResourceManager.GetString("MarketTradeView_PrimaryTradeBtn", resourceCulture);
            }
        }
        
        internal static string MarketTradeViewModel_AddComment {
            get {
                return ResourceManager.GetString("MarketTradeViewModel_AddComment", resourceCulture);
            }
        }
        
        internal static string MarketTradeVM_InvalidLimit {
            get {
                return ResourceManager.GetString("MarketTradeVM_InvalidLimit", resourceCulture);
            }
        }
        
        internal static string MarketTradeVM_InvalidStop {
            get {
                return ResourceManager.GetString("MarketTradeVM_InvalidStop", resourceCulture);
            }
        }
        
        internal static string MarketTradeVM_MarketClosed {
            get {
                return ResourceManager.GetString("MarketTradeVM_MarketClosed", resourceCulture);
            }
        }
        
        internal static string MarketTradeVM_MarketClosedDetail {
            get {
                return ResourceManager.GetString("MarketTradeVM_MarketClosedDetail", resourceCulture);
            }
        }
        
        internal static string MarketTradeVM_MissingOrderPrice {
            get {
                return ResourceManager.GetString("MarketTradeVM_MissingOrderPrice", resourceCulture);
            }
        }
        
        internal static string MarketTradeVM_MissingQuantity {
            get {
                return ResourceManager.GetString("MarketTradeVM_MissingQuantity", resourceCulture);
            }
        }
        
        internal static string MarketTradeVM_PriceNotLoaded {
            get {
                return ResourceManager.GetString("MarketTradeVM_PriceNotLoaded", resourceCulture);
            }
        }
        
        internal static string MarketTradeVM_PriceNotLoadedDetail {
            get {
                return ResourceManager.GetString("MarketTradeVM_PriceNotLoadedDetail", resourceCulture);
            }
        }
        
        internal static string MarketTradeVM_SetLimit {
            get {
                return ResourceManager.GetString("MarketTradeVM_SetLimit", resourceCulture);
            }
        }
        
        internal static string MarketTradeVM_SetOrderPrice {
            get {
                return ResourceManager.GetString("MarketTradeVM_SetOrderPrice", resourceCulture);
            }
        }
        
        internal static string MarketTradeVM_SetQuantity {
            get {
                return ResourceManager.GetString("MarketTradeVM_SetQuantity", resourceCulture);
            }
        }
        
        internal static string MarketTradeVM_SetStop {
            get {
                return ResourceManager.GetString("MarketTradeVM_SetStop", resourceCulture);
            }
        }
        
        internal static string MarketTradeVM_UnableToOpenTrade {
            get {
                return ResourceManager.GetString("MarketTradeVM_UnableToOpenTrade", resourceCulture);
            }
        }
        
        internal static string MarketViewChart_ChartError {
            get {
                return ResourceManager.GetString("MarketViewChart_ChartError", resourceCulture);
            }
        }
        
        internal static string MarketViewChart_ChartNoData {
            get {
                return ResourceManager.GetString("MarketViewChart_ChartNoData", resourceCulture);
            }
        }
        
        internal static string MatchMarketsListView_NotFoundBody {
            get {
                return ResourceManager.GetString("MatchMarketsListView_NotFoundBody", resourceCulture);
            }
        }
        
        internal static string MatchMarketsListView_NotFoundHeader {
            get {
                return ResourceManager.GetString("MatchMarketsListView_NotFoundHeader", resourceCulture);
            }
        }
        
        internal static string MatchMarketsListView_SuggestedBody {
            get {
                return ResourceManager.GetString("MatchMarketsListView_SuggestedBody", resourceCulture);
            }
        }
        
        internal static string MatchMarketsListView_SuggestedHeader {
            get {
                return ResourceManager.GetString("MatchMarketsListView_SuggestedHeader", resourceCulture);
            }
        }
        
        internal static string MissedPositionsView_Title {
            get {
                return ResourceManager.GetString("MissedPositionsView_Title", resourceCulture);
            }
        }
        
        internal static string MonthProfileView_Title {
            get {
                return ResourceManager.GetString("MonthProfileView_Title", resourceCulture);
            }
        }
        
        internal static string More_Text {
            get {
                return ResourceManager.GetString("More_Text", resourceCulture);
            }
        }
        
        internal static string MyGroupsListView_Title {
            get {
                return ResourceManager.GetString("MyGroupsListView_Title", resourceCulture);
            }
        }
        
        internal static string NavigationBar_AvailableMargin {
            get {
                return ResourceManager.GetString("NavigationBar_AvailableMargin", resourceCulture);
            }
        }
        
        internal static string NavigationBar_Balance {
            get {
                return ResourceManager.GetString("NavigationBar_Balance", resourceCulture);
            }
        }
        
        internal static string NavigationBar_Funds {
            get {
                return ResourceManager.GetString("NavigationBar_Funds", resourceCulture);
            }
        }
        
        internal static string NavigationBar_ProfitLoss {
            get {
                return ResourceManager.GetString("NavigationBar_ProfitLoss", resourceCulture);
            }
        }
        
        internal static string NavigationBar_Subtitle_Known {
            get {
                return ResourceManager.GetString("NavigationBar_Subtitle_Known", resourceCulture);
            }
        }
        
        internal static string NavigationBar_Subtitle_Unknown {
            get {
                return ResourceManager.GetString("NavigationBar_Subtitle_Unknown", resourceCulture);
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
        
        internal static string NonExpiringMarket {
            get {
                return ResourceManager.GetString("NonExpiringMarket", resourceCulture);
            }
        }
        
        internal static string NotFoundView_BackButton {
            get {
                return ResourceManager.GetString("NotFoundView_BackButton", resourceCulture);
            }
        }
        
        internal static string NotFoundView_Error_1 {
            get {
                return ResourceManager.GetString("NotFoundView_Error_1", resourceCulture);
            }
        }
        
        internal static string NotFoundView_Error_2 {
            get {
                return ResourceManager.GetString("NotFoundView_Error_2", resourceCulture);
            }
        }
        
        internal static string Notification_LatestMessage {
            get {
                return ResourceManager.GetString("Notification_LatestMessage", resourceCulture);
            }
        }
        
        internal static string Notification_NewMessage {
            get {
                return ResourceManager.GetString("Notification_NewMessage", resourceCulture);
            }
        }
        
        internal static string Notification_NewMessages {
            get {
                return ResourceManager.GetString("Notification_NewMessages", resourceCulture);
            }
        }
        
        internal static string NotificationChannelPrimary_Id {
            get {
                return ResourceManager.GetString("NotificationChannelPrimary_Id", resourceCulture);
            }
        }
        
        internal static string NotificationChannelPrimary_Name {
            get {
                return ResourceManager.GetString("NotificationChannelPrimary_Name", resourceCulture);
            }
        }
        
        internal static string NullValueString {
            get {
                return ResourceManager.GetString("NullValueString", resourceCulture);
            }
        }
        
        internal static string OnBoarding_Next {
            get {
                return ResourceManager.GetString("OnBoarding_Next", resourceCulture);
            }
        }
        
        internal static string OnBoarding_Skip {
            get {
                return ResourceManager.GetString("OnBoarding_Skip", resourceCulture);
            }
        }
        
        internal static string OnBoardingHomeView_ConnectFriends {
            get {
                return ResourceManager.GetString("OnBoardingHomeView_ConnectFriends", resourceCulture);
            }
        }
        
        internal static string OnBoardingHomeView_CreateGroup {
            get {
                return ResourceManager.GetString("OnBoardingHomeView_CreateGroup", resourceCulture);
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
        
        internal static string OnBoardingHomeView_Skip {
            get {
                return ResourceManager.GetString("OnBoardingHomeView_Skip", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_AnalysePerformance {
            get {
                return ResourceManager.GetString("OnBoardingTags_AnalysePerformance", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_Beginner {
            get {
                return ResourceManager.GetString("OnBoardingTags_Beginner", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_Bonds {
            get {
                return ResourceManager.GetString("OnBoardingTags_Bonds", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_Commodities {
            get {
                return ResourceManager.GetString("OnBoardingTags_Commodities", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_CompareMyselfToOthers {
            get {
                return ResourceManager.GetString("OnBoardingTags_CompareMyselfToOthers", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_CopyExperts {
            get {
                return ResourceManager.GetString("OnBoardingTags_CopyExperts", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_Cryptocurrency {
            get {
                return ResourceManager.GetString("OnBoardingTags_Cryptocurrency", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_Equities {
            get {
                return ResourceManager.GetString("OnBoardingTags_Equities", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_Expert {
            get {
                return ResourceManager.GetString("OnBoardingTags_Expert", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_FindGreatTrades {
            get {
                return ResourceManager.GetString("OnBoardingTags_FindGreatTrades", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_Forex {
            get {
                return ResourceManager.GetString("OnBoardingTags_Forex", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_GoalsHeader {
            get {
                return ResourceManager.GetString("OnBoardingTags_GoalsHeader", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_Indices {
            get {
                return ResourceManager.GetString("OnBoardingTags_Indices", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_Intermediate {
            get {
                return ResourceManager.GetString("OnBoardingTags_Intermediate", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_LearnToTrade {
            get {
                return ResourceManager.GetString("OnBoardingTags_LearnToTrade", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_LongTerm {
            get {
                return ResourceManager.GetString("OnBoardingTags_LongTerm", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_MarketsHeader {
            get {
                return ResourceManager.GetString("OnBoardingTags_MarketsHeader", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_MarketsNotSure {
            get {
                return ResourceManager.GetString("OnBoardingTags_MarketsNotSure", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_MediumTerm {
            get {
                return ResourceManager.GetString("OnBoardingTags_MediumTerm", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_MeetOtherTraders {
            get {
                return ResourceManager.GetString("OnBoardingTags_MeetOtherTraders", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_Mentor {
            get {
                return ResourceManager.GetString("OnBoardingTags_Mentor", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_MonetiseMySignals {
            get {
                return ResourceManager.GetString("OnBoardingTags_MonetiseMySignals", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_ShortTerm {
            get {
                return ResourceManager.GetString("OnBoardingTags_ShortTerm", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_TradeDurationHeader {
            get {
                return ResourceManager.GetString("OnBoardingTags_TradeDurationHeader", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_TradeDurationNotSure {
            get {
                return ResourceManager.GetString("OnBoardingTags_TradeDurationNotSure", resourceCulture);
            }
        }
        
        internal static string OnBoardingTags_TradeWithFriends {
            get {
                return ResourceManager.GetString("OnBoardingTags_TradeWithFriends", resourceCulture);
            }
        }
    }
}
