namespace Obberio.UI.Core.Resx {
    using System;
    
    
    /// <summary>
    ///   Klasa zasobu o silnym typie do wyszukiwania zlokalizowanych ciągów itp.
    /// </summary>
    // Ta klasa jest generowana automatycznie przez klasę StronglyTypedResourceBuilder
    // klasa za pośrednictwem narzędzia takiego jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć składową, edytuj plik ResX, a następnie ponownie uruchom narzędzie ResGen
    // z opcją /str lub ponownie uruchom narzędzie Visual Studio.
    public partial class Resources_pl {
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „It is an exciting trader who takes the risk of copying trades for the highest possible Pip on a trade.”.
        /// </summary>
        public static string ProfileBadges_Message_Noisemaker {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_Noisemaker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Finished the copy investor questionnaire.”.
        /// </summary>
        public static string ProfileBadges_Message_PropTrader {
            get {
                return ResourceManager.GetString("ProfileBadges_Message_PropTrader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Break the bank”.
        /// </summary>
        public static string ProfileBadges_Title_BreakTheBank {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_BreakTheBank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Century”.
        /// </summary>
        public static string ProfileBadges_Title_Century {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_Century", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Double T-ON”.
        /// </summary>
        public static string ProfileBadges_Title_DoubleTon {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_DoubleTon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Expert trader”.
        /// </summary>
        public static string ProfileBadges_Title_ExpertTrader {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_ExpertTrader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Heavyweight”.
        /// </summary>
        public static string ProfileBadges_Title_HeavyWeight {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_HeavyWeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Copy highfive”.
        /// </summary>
        public static string ProfileBadges_Title_HighFive {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_HighFive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Jackpot”.
        /// </summary>
        public static string ProfileBadges_Title_Jackpot {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_Jackpot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Noisemaker”.
        /// </summary>
        public static string ProfileBadges_Title_Noisemaker {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_Noisemaker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Proptrader”.
        /// </summary>
        public static string ProfileBadges_Title_PropTrader {
            get {
                return ResourceManager.GetString("ProfileBadges_Title_PropTrader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „“No bio has been added yet because they love opacity the most.”.
        /// </summary>
        public static string ProfileBio_BioPlaceholder {
            get {
                return ResourceManager.GetString("ProfileBio_BioPlaceholder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Nowhere”.
        /// </summary>
        public static string ProfileBio_LocationPlaceholder {
            get {
                return ResourceManager.GetString("ProfileBio_LocationPlaceholder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „“No social links added yet because trading addiction comes before blogging.”.
        /// </summary>
        public static string ProfileBio_SocialPlaceholder {
            get {
                return ResourceManager.GetString("ProfileBio_SocialPlaceholder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „“No website links added yet because they are trading here rather than something else.”.
        /// </summary>
        public static string ProfileBio_WebsitePlaceholder {
            get {
                return ResourceManager.GetString("ProfileBio_WebsitePlaceholder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Average Day”.
        /// </summary>
        public static string ProfileChart_AverageDay {
            get {
                return ResourceManager.GetString("ProfileChart_AverageDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Average Month”.
        /// </summary>
        public static string ProfileChart_AverageMonth {
            get {
                return ResourceManager.GetString("ProfileChart_AverageMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Average Week”.
        /// </summary>
        public static string ProfileChart_AverageWeek {
            get {
                return ResourceManager.GetString("ProfileChart_AverageWeek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Average Year”.
        /// </summary>
        public static string ProfileChart_AverageYear {
            get {
                return ResourceManager.GetString("ProfileChart_AverageYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „CONNECTIONS”.
        /// </summary>
        public static string ProfileHeader_ConnectionsLabel {
            get {
                return ResourceManager.GetString("ProfileHeader_ConnectionsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Followers”.
        /// </summary>
        public static string ProfileHeader_FollowersHeader {
            get {
                return ResourceManager.GetString("ProfileHeader_FollowersHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Following”.
        /// </summary>
        public static string ProfileHeader_FollowingHeader {
            get {
                return ResourceManager.GetString("ProfileHeader_FollowingHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Total PnL”.
        /// </summary>
        public static string ProfileHeader_TotalPnl {
            get {
                return ResourceManager.GetString("ProfileHeader_TotalPnl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Trades”.
        /// </summary>
        public static string ProfileHeader_TradesHeader {
            get {
                return ResourceManager.GetString("ProfileHeader_TradesHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „UNFOLLOW”.
        /// </summary>
        public static string ProfileHeader_UnfollowLabel {
            get {
                return ResourceManager.GetString("ProfileHeader_UnfollowLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Equity Guide”.
        /// </summary>
        public static string ProfileHeaderTemplate_EquityGuideTitle {
            get {
                return ResourceManager.GetString("ProfileHeaderTemplate_EquityGuideTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Trade History”.
        /// </summary>
        public static string ProfileHistoryView_ClosedTitle {
            get {
                return ResourceManager.GetString("ProfileHistoryView_ClosedTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „The Details activity helps you understand if abc is a good fit for your investment needs.”.
        /// </summary>
        public static string ProfileHistoryView_Description {
            get {
                return ResourceManager.GetString("ProfileHistoryView_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Mentor”.
        /// </summary>
        public static string ProfileHistoryView_Mentor {
            get {
                return ResourceManager.GetString("ProfileHistoryView_Mentor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „No Closed Trades Found”.
        /// </summary>
        public static string ProfileHistoryView_NoClosedTrades {
            get {
                return ResourceManager.GetString("ProfileHistoryView_NoClosedTrades", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „No Open Trades Found”.
        /// </summary>
        public static string ProfileHistoryView_NoOpenTrades {
            get {
                return ResourceManager.GetString("ProfileHistoryView_NoOpenTrades", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „No Pending Orders Found”.
        /// </summary>
        public static string ProfileHistoryView_NoPendingOrders {
            get {
                return ResourceManager.GetString("ProfileHistoryView_NoPendingOrders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Open Trades”.
        /// </summary>
        public static string ProfileHistoryView_OpenTitle {
            get {
                return ResourceManager.GetString("ProfileHistoryView_OpenTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Active Trade Orders”.
        /// </summary>
        public static string ProfileHistoryView_OrderTitle {
            get {
                return ResourceManager.GetString("ProfileHistoryView_OrderTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Activity”.
        /// </summary>
        public static string ProfileHistoryView_Title {
            get {
                return ResourceManager.GetString("ProfileHistoryView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Highest”.
        /// </summary>
        public static string ProfileStats_Highest {
            get {
                return ResourceManager.GetString("ProfileStats_Highest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „High Risk”.
        /// </summary>
        public static string ProfileStats_HighRisk {
            get {
                return ResourceManager.GetString("ProfileStats_HighRisk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Lowest”.
        /// </summary>
        public static string ProfileStats_Lowest {
            get {
                return ResourceManager.GetString("ProfileStats_Lowest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Low Risk”.
        /// </summary>
        public static string ProfileStats_LowRisk {
            get {
                return ResourceManager.GetString("ProfileStats_LowRisk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Max Return In Month”.
        /// </summary>
        public static string ProfileStats_Max {
            get {
                return ResourceManager.GetString("ProfileStats_Max", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Medium Risk”.
        /// </summary>
        public static string ProfileStats_MediumRisk {
            get {
                return ResourceManager.GetString("ProfileStats_MediumRisk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Based on investment going back five years.”.
        /// </summary>
        public static string ProfileStats_Message {
            get {
                return ResourceManager.GetString("ProfileStats_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Min Return In Month”.
        /// </summary>
        public static string ProfileStats_Min {
            get {
                return ResourceManager.GetString("ProfileStats_Min", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Months Total”.
        /// </summary>
        public static string ProfileStats_MonthsTotal {
            get {
                return ResourceManager.GetString("ProfileStats_MonthsTotal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Total Points”.
        /// </summary>
        public static string ProfileStats_TotalPoints {
            get {
                return ResourceManager.GetString("ProfileStats_TotalPoints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Trades”.
        /// </summary>
        public static string ProfileStats_TradesLabel {
            get {
                return ResourceManager.GetString("ProfileStats_TradesLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „View Factsheet”.
        /// </summary>
        public static string ProfileStats_ViewFactsheet {
            get {
                return ResourceManager.GetString("ProfileStats_ViewFactsheet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Account Return History”.
        /// </summary>
        public static string ProfileView_AccountReturnHistoryTitle {
            get {
                return ResourceManager.GetString("ProfileView_AccountReturnHistoryTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Sorry, we haven&apos;t had time to setup payment for the copy trading service yet.  Once this is available you can start to make money and copy other trades.”.
        /// </summary>
        public static string ProfileView_CopySetupPayment_Message {
            get {
                return ResourceManager.GetString("ProfileView_CopySetupPayment_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Markets Traded”.
        /// </summary>
        public static string ProfileView_MarketsTradedTitle {
            get {
                return ResourceManager.GetString("ProfileView_MarketsTradedTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Lorum ipsum dolor sit amet”.
        /// </summary>
        public static string ProfileView_OnBoardingSubtitle {
            get {
                return ResourceManager.GetString("ProfileView_OnBoardingSubtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Signals”.
        /// </summary>
        public static string ProfileView_OnBoardingTitle {
            get {
                return ResourceManager.GetString("ProfileView_OnBoardingTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Copiers”.
        /// </summary>
        public static string ProfileView_Title_Copiers {
            get {
                return ResourceManager.GetString("ProfileView_Title_Copiers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Following”.
        /// </summary>
        public static string ProfileView_Title_Signals {
            get {
                return ResourceManager.GetString("ProfileView_Title_Signals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Copy”.
        /// </summary>
        public static string ProfileViewModel_Copy_Title {
            get {
                return ResourceManager.GetString("ProfileViewModel_Copy_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Sorry, you must copy this trader first in order to follow them. Tapping OK will take you to the copy screen so you can start copying.”.
        /// </summary>
        public static string ProfileViewModel_MustCopyToFollow_Body {
            get {
                return ResourceManager.GetString("ProfileViewModel_MustCopyToFollow_Body", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „You must copy”.
        /// </summary>
        public static string ProfileViewModel_MustCopyToFollow_Title {
            get {
                return ResourceManager.GetString("ProfileViewModel_MustCopyToFollow_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Logowanie...”.
        /// </summary>
        public static string ProgressIndicator_Authenticating {
            get {
                return ResourceManager.GetString("ProgressIndicator_Authenticating", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Processing...”.
        /// </summary>
        public static string ProgressIndicator_Processing {
            get {
                return ResourceManager.GetString("ProgressIndicator_Processing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Wyszukaj po nazwie lub dostawcy”.
        /// </summary>
        public static string PublicGroupsListView_SearchInstruction {
            get {
                return ResourceManager.GetString("PublicGroupsListView_SearchInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „He Wants Code!”.
        /// </summary>
        public static string PublicGroupsListView_SplashCodeButton {
            get {
                return ResourceManager.GetString("PublicGroupsListView_SplashCodeButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „The ability to create groups is coming soon. Keep looking and we&apos;ll announce when groups are ready to go”.
        /// </summary>
        public static string PublicGroupsListView_SplashDescription {
            get {
                return ResourceManager.GetString("PublicGroupsListView_SplashDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „OK”.
        /// </summary>
        public static string PublicGroupsListView_SplashOkButton {
            get {
                return ResourceManager.GetString("PublicGroupsListView_SplashOkButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Create Groups?”.
        /// </summary>
        public static string PublicGroupsListView_SplashTitle {
            get {
                return ResourceManager.GetString("PublicGroupsListView_SplashTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Manage Groups”.
        /// </summary>
        public static string PublicGroupsListView_Title {
            get {
                return ResourceManager.GetString("PublicGroupsListView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Please add an invitation code from one of the published groups”.
        /// </summary>
        public static string PublicGroupsListViewModel_DiscoverSplashOkErrorBody {
            get {
                return ResourceManager.GetString("PublicGroupsListViewModel_DiscoverSplashOkErrorBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Add an invitation code?”.
        /// </summary>
        public static string PublicGroupsListViewModel_DiscoverSplashOkErrorTitle {
            get {
                return ResourceManager.GetString("PublicGroupsListViewModel_DiscoverSplashOkErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Please select a group to onboard or add an invitation code”.
        /// </summary>
        public static string PublicGroupsListViewModel_NoGroupsSelected {
            get {
                return ResourceManager.GetString("PublicGroupsListViewModel_NoGroupsSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Publikuj”.
        /// </summary>
        public static string PublishToGroupView_Button {
            get {
                return ResourceManager.GetString("PublishToGroupView_Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Wystąpił błąd publikowania porad do grupy. Spróbuj ponownie później”.
        /// </summary>
        public static string PublishToGroupView_Error_Body {
            get {
                return ResourceManager.GetString("PublishToGroupView_Error_Body", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Brak uprawnień do publikowania sygnałów na wybranej grupie”.
        /// </summary>
        public static string PublishToGroupView_Error_NotAllowedToPublish {
            get {
                return ResourceManager.GetString("PublishToGroupView_Error_NotAllowedToPublish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Nie możesz publikować”.
        /// </summary>
        public static string PublishToGroupView_Error_NotAllowedToPublish_Title {
            get {
                return ResourceManager.GetString("PublishToGroupView_Error_NotAllowedToPublish_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Błąd publikacji”.
        /// </summary>
        public static string PublishToGroupView_Error_Title {
            get {
                return ResourceManager.GetString("PublishToGroupView_Error_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Wybierz grupę, aby opublikować swój sygnał”.
        /// </summary>
        public static string PublishToGroupView_NoGroupsSelected_Title {
            get {
                return ResourceManager.GetString("PublishToGroupView_NoGroupsSelected_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Publikuj do grupy”.
        /// </summary>
        public static string PublishToGroupView_Title {
            get {
                return ResourceManager.GetString("PublishToGroupView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Desktop”.
        /// </summary>
        public static string pubsub_description {
            get {
                return ResourceManager.GetString("pubsub#description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Android Phone”.
        /// </summary>
        public static string pubsub_title {
            get {
                return ResourceManager.GetString("pubsub#title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „View Results”.
        /// </summary>
        public static string RiskProfilingViewModel_Button_Label {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Button_Label", resourceCulture);
            }
        }
        
        public static string RiskProfilingViewModel_Financial_Q0_Heading {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q0_Heading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „I fully understand and accept all the risks relating to the financial trading and I accept losses of all my investment.”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q1_A1 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q1_A1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „I accept the high risk and the possibility of significant losses from this type of investment program.”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q1_A2 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q1_A2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „In order to achieve high return, one has to take a high risk. The amount of any possible fluctuation to the value of my financial assets doesn’t concern me.”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q1_A3 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q1_A3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Any attractive financial investment after economic and political analysis.”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q1_A4 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q1_A4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Any financial program without analysis, where I can invest more than 20% of my financial assets for risk activities.”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q1_A5 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q1_A5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „What is the maximum loss (losing my principle investment) in value (%) that you are willing to accept in each of your investment program?”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q1_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q1_Q", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „2%”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q2_A1 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q2_A1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „10%”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q2_A2 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q2_A2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „20%”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q2_A3 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q2_A3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „50%”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q2_A4 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q2_A4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „More than 50%”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q2_A5 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q2_A5", resourceCulture);
            }
        }
        
        public static string RiskProfilingViewModel_Financial_Q2_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q2_Q", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Very conservative”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q3_A1 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q3_A1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Conservative”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q3_A2 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q3_A2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Moderately conservative”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q3_A3 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q3_A3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Moderately aggressive”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q3_A4 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q3_A4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Aggressive”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q3_A5 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q3_A5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Which one of these investment options is the most appropriate for your financial situation?”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q3_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q3_Q", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Less than one year”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q4_A1 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q4_A1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „One to two years”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q4_A2 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q4_A2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Two to four years”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q4_A3 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q4_A3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „More than four years”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q4_A4 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q4_A4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „How many years are you willing to stay in the investment plan?”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q4_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q4_Q", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „I prefer the stability of verified records.”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q5_A1 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q5_A1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „I accept some risk of not getting historical profits.”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q5_A2 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q5_A2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „I have patience and willingness to accept some of the risk of not getting historical profits.”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q5_A3 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q5_A3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „I’m willing to bear more risk of not getting historical profits as I seek focusing on liquidity and profit over a long time.”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q5_A4 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q5_A4", resourceCulture);
            }
        }
        
        public static string RiskProfilingViewModel_Financial_Q5_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q5_Q", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Stop the contract immediately.”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q6_A1 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q6_A1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Reduce the contract's amount by 50%.”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q6_A2 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q6_A2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Reduce the contract's amount by 10-30%.”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q6_A3 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q6_A3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Don’t do anything and wait.”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q6_A4 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q6_A4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Increase the contract’s amount.”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q6_A5 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q6_A5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „What will you do if your frequently-used contract eventually loses 20% of its investment in two to three years.”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q6_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q6_Q", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „I am willing to take the decrease in the long term to enjoy the increase in the future.”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q7_A1 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q7_A1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „I prefer a stable increase.”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q7_A2 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q7_A2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „I accept the initial losses to achieve medium return during the long period.”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q7_A3 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q7_A3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „I accept the initial losses because I am willing to have high-return during the long period.”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q7_A4 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q7_A4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „I accept the initial losses, because at the end of the period, I will have a higher return.”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q7_A5 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q7_A5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „What do you prefer: going through the profit benefit while you may face losses due to market fluctuations, or just having a stable profit?”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q7_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q7_Q", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Extremely unimportant factor.”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q8_A1 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q8_A1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Unimportant factor.”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q8_A2 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q8_A2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Moderately important factor.”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q8_A3 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q8_A3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Important factor.”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q8_A4 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q8_A4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Extremely important factor.”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q8_A5 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q8_A5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Is the age of the person responsible for the contract in terms of risk taking an important factor to you when you select your contract.”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q8_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q8_Q", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „0.”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q9_A1 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q9_A1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „1-2.”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q9_A2 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q9_A2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „3-5.”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q9_A3 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q9_A3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „6-10.”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q9_A4 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q9_A4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „10+.”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q9_A5 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q9_A5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „How long is the investment program you have followed to notice the importance of the historical profitability without leverage.”.
        /// </summary>
        public static string RiskProfilingViewModel_Financial_Q9_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Financial_Q9_Q", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Agree”.
        /// </summary>
        public static string RiskProfilingViewModel_Label_Agree {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Label_Agree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Disagree”.
        /// </summary>
        public static string RiskProfilingViewModel_Label_Disagree {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Label_Disagree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „You are a high risk investor”.
        /// </summary>
        public static string RiskProfilingViewModel_Label_HighRisk {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Label_HighRisk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „You are a low risk investor”.
        /// </summary>
        public static string RiskProfilingViewModel_Label_LowRisk {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Label_LowRisk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „You are a medium risk investor”.
        /// </summary>
        public static string RiskProfilingViewModel_Label_MediumRisk {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Label_MediumRisk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Neutral”.
        /// </summary>
        public static string RiskProfilingViewModel_Label_Neutral {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Label_Neutral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Rank”.
        /// </summary>
        public static string RiskProfilingViewModel_Label_Rank {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Label_Rank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Strongly Agree”.
        /// </summary>
        public static string RiskProfilingViewModel_Label_StronglyAgree {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Label_StronglyAgree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Strongly Disagree”.
        /// </summary>
        public static string RiskProfilingViewModel_Label_StronglyDisagree {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Label_StronglyDisagree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „You are a suitable investor”.
        /// </summary>
        public static string RiskProfilingViewModel_Label_Suitability {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Label_Suitability", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „You are an un-suitable investor”.
        /// </summary>
        public static string RiskProfilingViewModel_Label_Unsuitable {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Label_Unsuitable", resourceCulture);
            }
        }
        
        public static string RiskProfilingViewModel_Risk_Q0_Heading {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q0_Heading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „All investments have some risk. Think about what you would do if one specific investment drops by 100%.”.
        /// </summary>
        public static string RiskProfilingViewModel_Risk_Q10_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q10_Q", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „All investments have some risk. Think about what you would do if one specific investment drops by -20%.”.
        /// </summary>
        public static string RiskProfilingViewModel_Risk_Q11_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q11_Q", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „All investments have some risk. Think about what you would do if one specific investment drops by -50%.”.
        /// </summary>
        public static string RiskProfilingViewModel_Risk_Q12_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q12_Q", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „All investments have some risk. Think about what you would do if you lose -20% of your investment (principle investment of an investor) in a market.”.
        /// </summary>
        public static string RiskProfilingViewModel_Risk_Q13_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q13_Q", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „All investments have some risk. Think about what you would do if you lose -50% of your investment (principle investment of an investor) in a market.”.
        /// </summary>
        public static string RiskProfilingViewModel_Risk_Q14_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q14_Q", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „All investments have some risk. Think about what you would do if you lose -10% or gain +5-10% of your investment (principle investment of an investor) in a market.”.
        /// </summary>
        public static string RiskProfilingViewModel_Risk_Q15_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q15_Q", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „All investments have some risk. Think about what you would do if you lose -20% or gain +10-20% of your investment (principle investment of an investor) in a market.”.
        /// </summary>
        public static string RiskProfilingViewModel_Risk_Q16_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q16_Q", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „All investments have some risk. Think about what you would do if you lose -30% or gain +20-40% of your investment (principle investment of an investor) in a market.”.
        /// </summary>
        public static string RiskProfilingViewModel_Risk_Q17_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q17_Q", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „All investments have some risk. Think about what you would do if you lose -40% or gain +30-50% of your investment (principle investment of an investor) in a market.”.
        /// </summary>
        public static string RiskProfilingViewModel_Risk_Q18_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q18_Q", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Provided Risk + Return to Invest.”.
        /// </summary>
        public static string RiskProfilingViewModel_Risk_Q19_A1 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q19_A1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Provided without Risk – Return to Invest.”.
        /// </summary>
        public static string RiskProfilingViewModel_Risk_Q19_A2 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q19_A2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Provided without Risk – Low Return Investment.”.
        /// </summary>
        public static string RiskProfilingViewModel_Risk_Q19_A3 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q19_A3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Do not have any option.”.
        /// </summary>
        public static string RiskProfilingViewModel_Risk_Q19_A4 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q19_A4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Suppose that you have two options of investing. Which one would you prefer.”.
        /// </summary>
        public static string RiskProfilingViewModel_Risk_Q19_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q19_Q", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Sell all your investments.”.
        /// </summary>
        public static string RiskProfilingViewModel_Risk_Q20_A1 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q20_A1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Sell a portion to reduce your level of risk.”.
        /// </summary>
        public static string RiskProfilingViewModel_Risk_Q20_A2 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q20_A2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Hold your investments and wait for their values to recover.”.
        /// </summary>
        public static string RiskProfilingViewModel_Risk_Q20_A3 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q20_A3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Buy more.”.
        /// </summary>
        public static string RiskProfilingViewModel_Risk_Q20_A4 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q20_A4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „What do you do if you lose 20% of your investment?”.
        /// </summary>
        public static string RiskProfilingViewModel_Risk_Q20_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q20_Q", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Please select an option...”.
        /// </summary>
        public static string RiskProfilingViewModel_SelectOption {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_SelectOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Below Average annual returns Wide variations in annual returns Minor declines in return Potential negative returns Small potential gains.”.
        /// </summary>
        public static string RiskProfilingViewModel_Suitable_Q21_A1 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q21_A1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Average returns for all the money invested The same kind of investment risk as the others Likely to post two to four losing years out of every ten Small to moderate potential gains.”.
        /// </summary>
        public static string RiskProfilingViewModel_Suitable_Q21_A2 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q21_A2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Winning years should significantly outweigh losing years Average annual returns Wide variations in annual returns Major declines in returns Some potential for high returns Potential for lower returns than low-risk investments.”.
        /// </summary>
        public static string RiskProfilingViewModel_Suitable_Q21_A3 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q21_A3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Winning years should outweigh losing years Above average annual returns Moderate to wide variations in annual returns Major declines in returns Some potential for high returns Potential for lower returns than average-risk investments.”.
        /// </summary>
        public static string RiskProfilingViewModel_Suitable_Q21_A4 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q21_A4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Winning years should dominate Well above average annual returns Wide variations in annual returns or frequency of losses High volatility Major positive returns, topping benchmark and peer averages Potential loss of invested capital.”.
        /// </summary>
        public static string RiskProfilingViewModel_Suitable_Q21_A5 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q21_A5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Winning years should dominate Well above average annual returns Wide to extreme variations in annual returns or frequency of losses High volatility Extreme positive returns, topping benchmark and peer averages Potential loss of invested capital.”.
        /// </summary>
        public static string RiskProfilingViewModel_Suitable_Q21_A6 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q21_A6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Which set of characteristics is associated with an investment that fits your risk profile?”.
        /// </summary>
        public static string RiskProfilingViewModel_Suitable_Q21_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q21_Q", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „Yes”.
        /// </summary>
        public static string RiskProfilingViewModel_Suitable_Q22_A1 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q22_A1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Powiązane z ciągiem wyszukiwania czegoś takiego jak „No, I am not.”.
        /// </summary>
        public static string RiskProfilingViewModel_Suitable_Q22_A2 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q22_A2", resourceCulture);
            }
        }
    }
}
