namespace Obberio.UI.Resources.Localization {
    internal partial class AppResources {
        
        internal static string CopierMaxDrawdownView_TermsLabel {
            get {
                return ResourceManager.GetString("CopierMaxDrawdownView_TermsLabel", resourceCulture);
            }
        }
        
        internal static string CopierMaxDrawdownView_TermsUri {
            get {
                return ResourceManager.GetString("CopierMaxDrawdownView_TermsUri", resourceCulture);
            }
        }

        internal static string CopierMaxDrawdownView_WarningLevelLabel {
            get {
                return ResourceManager.GetString("CopierMaxDrawdownView_WarningLevelLabel", resourceCulture);
            }
        }
        
        internal static string CopiersView_EmptyViewHeader {
            get {
                return ResourceManager.GetString("CopiersView_EmptyViewHeader", resourceCulture);
            }
        }
        
        internal static string Copy_Pending_Information_1 {
            get {
                return ResourceManager.GetString("Copy_Pending_Information_1", resourceCulture);
            }
        }
        
        internal static string Copy_Pending_Information_2 {
            get {
                return ResourceManager.GetString("Copy_Pending_Information_2", resourceCulture);
            }
        }
        
        internal static string Copy_Pending_Information_3 {
            get {
                return ResourceManager.GetString("Copy_Pending_Information_3", resourceCulture);
            }
        }
        
        internal static string Copy_Pending_Information_4 {
            get {
                return ResourceManager.GetString("Copy_Pending_Information_4", resourceCulture);
            }
        }
        
        internal static string Copy_Pending_Information_5 {
            get {
                return ResourceManager.GetString("Copy_Pending_Information_5", resourceCulture);
            }
        }
        
        internal static string Copy_Text {
            get {
                return ResourceManager.GetString("Copy_Text", resourceCulture);
            }
        }
        
        internal static string Copy_Text_Info {
            get {
                return ResourceManager.GetString("Copy_Text_Info", resourceCulture);
            }
        }
        
        internal static string CopyLinkToClipboardCommand_ClipboardDescription {
            get {
                return ResourceManager.GetString("CopyLinkToClipboardCommand_ClipboardDescription", resourceCulture);
            }
        }
        
        internal static string CopyLinkToClipboardCommand_LinkedCopied {
            get {
                return ResourceManager.GetString("CopyLinkToClipboardCommand_LinkedCopied", resourceCulture);
            }
        }
        
        internal static string CopyMarketSuggestionsView_Instruction {
            get {
                return ResourceManager.GetString("CopyMarketSuggestionsView_Instruction", resourceCulture);
            }
        }
        
        internal static string CopyMarketSuggestionsView_SearchQueryFormatString {
            get {
                return ResourceManager.GetString("CopyMarketSuggestionsView_SearchQueryFormatString", resourceCulture);
            }
        }
        
        internal static string CopyMarketSuggestionsView_Title {
            get {
                return ResourceManager.GetString("CopyMarketSuggestionsView_Title", resourceCulture);
            }
        }
        
        internal static string CountryValidation_MissingCountryMessage {
            get {
                return ResourceManager.GetString("CountryValidation_MissingCountryMessage", resourceCulture);
            }
        }
        
        internal static string CountryValidation_MissingCountryTitle {
            get {
                return ResourceManager.GetString("CountryValidation_MissingCountryTitle", resourceCulture);
            }
        }
        
        internal static string CreateAutoCopyView_AgreeLabel {
            get {
                return ResourceManager.GetString("CreateAutoCopyView_AgreeLabel", resourceCulture);
            }
        }
        
        internal static string CreateAutoCopyView_CopierAuthTerms {
            get {
                return ResourceManager.GetString("CreateAutoCopyView_CopierAuthTerms", resourceCulture);
            }
        }
        
        internal static string CreateAutoCopyView_CopierAuthTermsUri {
            get {
                return ResourceManager.GetString("CreateAutoCopyView_CopierAuthTermsUri", resourceCulture);
            }
        }
        
        internal static string CreateAutoCopyView_CopyExistingTrades_Label {
            get {
                return ResourceManager.GetString("CreateAutoCopyView_CopyExistingTrades_Label", resourceCulture);
            }
        }
        
        internal static string CreateAutoCopyView_EquityGuide {
            get {
                return ResourceManager.GetString("CreateAutoCopyView_EquityGuide", resourceCulture);
            }
        }
        
        internal static string CreateAutoCopyView_FeeFAQs {
            get {
                return ResourceManager.GetString("CreateAutoCopyView_FeeFAQs", resourceCulture);
            }
        }
        
        internal static string CreateAutoCopyView_FeeFAQsUri {
            get {
                return ResourceManager.GetString("CreateAutoCopyView_FeeFAQsUri", resourceCulture);
            }
        }
        
        internal static string CreateAutoCopyView_FeeTerms {
            get {
                return ResourceManager.GetString("CreateAutoCopyView_FeeTerms", resourceCulture);
            }
        }
        
        internal static string CreateAutoCopyView_FeeTermsUri {
            get {
                return ResourceManager.GetString("CreateAutoCopyView_FeeTermsUri", resourceCulture);
            }
        }
        
        internal static string CreateAutoCopyView_OkCommand {
            get {
                return ResourceManager.GetString("CreateAutoCopyView_OkCommand", resourceCulture);
            }
        }

        internal static string CreateAutoCopyView_PerformanceFee {
            get {
                return ResourceManager.GetString("CreateAutoCopyView_PerformanceFee", resourceCulture);
            }
        }

        internal static string CreateAutoCopyView_RoundUpToMinimumSize_Label {
            get {
                return ResourceManager.GetString("CreateAutoCopyView_RoundUpToMinimumSize_Label", resourceCulture);
            }
        }

        internal static string CreateAutoCopyView_SignalDrawdownSub {
            get {
                return ResourceManager.GetString("CreateAutoCopyView_SignalDrawdownSub", resourceCulture);
            }
        }
        
        internal static string CreateAutoCopyView_SignalDrawdownSubUri {
            get {
                return ResourceManager.GetString("CreateAutoCopyView_SignalDrawdownSubUri", resourceCulture);
            }
        }

        internal static string CreateAutoCopyView_SubscriptionFee {
            get {
                return ResourceManager.GetString("CreateAutoCopyView_SubscriptionFee", resourceCulture);
            }
        }
        
        internal static string CreateAutoCopyViewModel_Information_Body {
            get {
                return ResourceManager.GetString("CreateAutoCopyViewModel_Information_Body", resourceCulture);
            }
        }
        
        internal static string CreateAutoCopyViewModel_Information_Title {
            get {
                return ResourceManager.GetString("CreateAutoCopyViewModel_Information_Title", resourceCulture);
            }
        }
        
        internal static string CreateGroupView_ChargeForAccessLabel {
            get {
                return ResourceManager.GetString("CreateGroupView_ChargeForAccessLabel", resourceCulture);
            }
        }
        
        internal static string CreateGroupView_CreatedNowLabel {
            get {
                return ResourceManager.GetString("CreateGroupView_CreatedNowLabel", resourceCulture);
            }
        }
        
        internal static string CreateGroupView_CreateFailedErrorMessage {
            get {
                return ResourceManager.GetString("CreateGroupView_CreateFailedErrorMessage", resourceCulture);
            }
        }
        
        internal static string CreateGroupView_DiscoverableLabel {
            get {
                return ResourceManager.GetString("CreateGroupView_DiscoverableLabel", resourceCulture);
            }
        }
        
        internal static string CreateGroupView_GroupDescriptionPlaceholder {
            get {
                return ResourceManager.GetString("CreateGroupView_GroupDescriptionPlaceholder", resourceCulture);
            }
        }
        
        internal static string CreateGroupView_GroupInformation {
            get {
                return ResourceManager.GetString("CreateGroupView_GroupInformation", resourceCulture);
            }
        }
        
        internal static string CreateGroupView_GroupNamePlaceholder {
            get {
                return ResourceManager.GetString("CreateGroupView_GroupNamePlaceholder", resourceCulture);
            }
        }
        
        internal static string CreateGroupView_GroupSettings {
            get {
                return ResourceManager.GetString("CreateGroupView_GroupSettings", resourceCulture);
            }
        }
        
        internal static string CreateGroupView_GroupTypeHeaderLabel {
            get {
                return ResourceManager.GetString("CreateGroupView_GroupTypeHeaderLabel", resourceCulture);
            }
        }
        
        internal static string CreateGroupView_InviteMemberButton {
            get {
                return ResourceManager.GetString("CreateGroupView_InviteMemberButton", resourceCulture);
            }
        }
        
        internal static string CreateGroupView_JoiningFeeLabel {
            get {
                return ResourceManager.GetString("CreateGroupView_JoiningFeeLabel", resourceCulture);
            }
        }
        
        internal static string CreateGroupView_LeaderboardLabel {
            get {
                return ResourceManager.GetString("CreateGroupView_LeaderboardLabel", resourceCulture);
            }
        }
        
        internal static string CreateGroupView_Members {
            get {
                return ResourceManager.GetString("CreateGroupView_Members", resourceCulture);
            }
        }
        
        internal static string CreateGroupView_MuteGroup {
            get {
                return ResourceManager.GetString("CreateGroupView_MuteGroup", resourceCulture);
            }
        }
        
        internal static string CreateGroupView_NewGroupDefaultAbbreviation {
            get {
                return ResourceManager.GetString("CreateGroupView_NewGroupDefaultAbbreviation", resourceCulture);
            }
        }
        
        internal static string CreateGroupView_NoNameErrorMessage {
            get {
                return ResourceManager.GetString("CreateGroupView_NoNameErrorMessage", resourceCulture);
            }
        }
        
        internal static string CreateGroupView_NoneRestrictionErrorMessage {
            get {
                return ResourceManager.GetString("CreateGroupView_NoneRestrictionErrorMessage", resourceCulture);
            }
        }
        
        internal static string CreateGroupView_PhotoError_Desc {
            get {
                return ResourceManager.GetString("CreateGroupView_PhotoError_Desc", resourceCulture);
            }
        }
        
        internal static string CreateGroupView_PhotoError_Title {
            get {
                return ResourceManager.GetString("CreateGroupView_PhotoError_Title", resourceCulture);
            }
        }
        
        internal static string CreateGroupView_PrivateGroup {
            get {
                return ResourceManager.GetString("CreateGroupView_PrivateGroup", resourceCulture);
            }
        }
        
        internal static string CreateGroupView_SelectGroupType {
            get {
                return ResourceManager.GetString("CreateGroupView_SelectGroupType", resourceCulture);
            }
        }
        
        internal static string CreateGroupView_SpectatorLabel {
            get {
                return ResourceManager.GetString("CreateGroupView_SpectatorLabel", resourceCulture);
            }
        }
        
        internal static string CreateGroupView_StartGroup {
            get {
                return ResourceManager.GetString("CreateGroupView_StartGroup", resourceCulture);
            }
        }
        
        internal static string CreateGroupView_SubscriptionCostLabel {
            get {
                return ResourceManager.GetString("CreateGroupView_SubscriptionCostLabel", resourceCulture);
            }
        }
        
        internal static string CreateGroupView_SubscriptionTermsLabel {
            get {
                return ResourceManager.GetString("CreateGroupView_SubscriptionTermsLabel", resourceCulture);
            }
        }
        
        internal static string CreateGroupView_ViewAdminOnly {
            get {
                return ResourceManager.GetString("CreateGroupView_ViewAdminOnly", resourceCulture);
            }
        }
        
        internal static string Date_JustNow {
            get {
                return ResourceManager.GetString("Date_JustNow", resourceCulture);
            }
        }
        
        internal static string Date_OneDayAgo {
            get {
                return ResourceManager.GetString("Date_OneDayAgo", resourceCulture);
            }
        }
        
        internal static string Date_OneHourAgo {
            get {
                return ResourceManager.GetString("Date_OneHourAgo", resourceCulture);
            }
        }
        
        internal static string Date_OtherFormat {
            get {
                return ResourceManager.GetString("Date_OtherFormat", resourceCulture);
            }
        }
        
        internal static string Date_ThisWeekFormat {
            get {
                return ResourceManager.GetString("Date_ThisWeekFormat", resourceCulture);
            }
        }
        
        internal static string Date_ThisYearFormat {
            get {
                return ResourceManager.GetString("Date_ThisYearFormat", resourceCulture);
            }
        }
        
        internal static string Date_Today {
            get {
                return ResourceManager.GetString("Date_Today", resourceCulture);
            }
        }
        
        internal static string Date_Yesterday {
            get {
                return ResourceManager.GetString("Date_Yesterday", resourceCulture);
            }
        }
        
        internal static string DateOfBirth_ValidationMessage {
            get {
                return ResourceManager.GetString("DateOfBirth_ValidationMessage", resourceCulture);
            }
        }
        
        internal static string DayProfileView_Title {
            get {
                return ResourceManager.GetString("DayProfileView_Title", resourceCulture);
            }
        }
        
        internal static string Discover_Follow {
            get {
                return ResourceManager.GetString("Discover_Follow", resourceCulture);
            }
        }
        
        internal static string Discover_SearchNoResultsSubTitle {
            get {
                return ResourceManager.GetString("Discover_SearchNoResultsSubTitle", resourceCulture);
            }
        }
        
        internal static string Discover_SearchNoResultsTitle {
            get {
                return ResourceManager.GetString("Discover_SearchNoResultsTitle", resourceCulture);
            }
        }
        
        internal static string Discover_SearchSubTitle {
            get {
                return ResourceManager.GetString("Discover_SearchSubTitle", resourceCulture);
            }
        }
        
        internal static string Discover_SearchTitle {
            get {
                return ResourceManager.GetString("Discover_SearchTitle", resourceCulture);
            }
        }
        
        internal static string DiscoverRankedTypeToStringConverter_Duration_AllTime {
            get {
                return ResourceManager.GetString("DiscoverRankedTypeToStringConverter_Duration_AllTime", resourceCulture);
            }
        }
        
        internal static string DiscoverRankedTypeToStringConverter_Duration_Day {
            get {
                return ResourceManager.GetString("DiscoverRankedTypeToStringConverter_Duration_Day", resourceCulture);
            }
        }
        
        internal static string DiscoverRankedTypeToStringConverter_Duration_Month {
            get {
                return ResourceManager.GetString("DiscoverRankedTypeToStringConverter_Duration_Month", resourceCulture);
            }
        }
        
        internal static string DiscoverRankedTypeToStringConverter_Duration_Week {
            get {
                return ResourceManager.GetString("DiscoverRankedTypeToStringConverter_Duration_Week", resourceCulture);
            }
        }
        
        internal static string DiscoverRankedTypeToStringConverter_Profit {
            get {
                return ResourceManager.GetString("DiscoverRankedTypeToStringConverter_Profit", resourceCulture);
            }
        }
        
        internal static string DiscoverRankedTypeToStringConverter_Return {
            get {
                return ResourceManager.GetString("DiscoverRankedTypeToStringConverter_Return", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_Competitions {
            get {
                return ResourceManager.GetString("DiscoverTitle_Competitions", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_FavouriteSignals {
            get {
                return ResourceManager.GetString("DiscoverTitle_FavouriteSignals", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_HighRisk {
            get {
                return ResourceManager.GetString("DiscoverTitle_HighRisk", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_HotRightNow {
            get {
                return ResourceManager.GetString("DiscoverTitle_HotRightNow", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_HotRightNow2 {
            get {
                return ResourceManager.GetString("DiscoverTitle_HotRightNow2", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_HotRightNow3 {
            get {
                return ResourceManager.GetString("DiscoverTitle_HotRightNow3", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_HotRightNow4 {
            get {
                return ResourceManager.GetString("DiscoverTitle_HotRightNow4", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_LowRisk {
            get {
                return ResourceManager.GetString("DiscoverTitle_LowRisk", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_MediumRisk {
            get {
                return ResourceManager.GetString("DiscoverTitle_MediumRisk", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_MostActiveGroups {
            get {
                return ResourceManager.GetString("DiscoverTitle_MostActiveGroups", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_MostActiveTraders {
            get {
                return ResourceManager.GetString("DiscoverTitle_MostActiveTraders", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_MyMentor {
            get {
                return ResourceManager.GetString("DiscoverTitle_MyMentor", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_NewestPaidForGroups {
            get {
                return ResourceManager.GetString("DiscoverTitle_NewestPaidForGroups", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_NewSignalProviders {
            get {
                return ResourceManager.GetString("DiscoverTitle_NewSignalProviders", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_Spotlight {
            get {
                return ResourceManager.GetString("DiscoverTitle_Spotlight", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_Strategies {
            get {
                return ResourceManager.GetString("DiscoverTitle_Strategies", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_TopCopiers {
            get {
                return ResourceManager.GetString("DiscoverTitle_TopCopiers", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_TopDemoAccounts {
            get {
                return ResourceManager.GetString("DiscoverTitle_TopDemoAccounts", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_TopFreeGroups {
            get {
                return ResourceManager.GetString("DiscoverTitle_TopFreeGroups", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_TopFreeSignals {
            get {
                return ResourceManager.GetString("DiscoverTitle_TopFreeSignals", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_TopLiveAccounts {
            get {
                return ResourceManager.GetString("DiscoverTitle_TopLiveAccounts", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_TopLiveAccounts2 {
            get {
                return ResourceManager.GetString("DiscoverTitle_TopLiveAccounts2", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_TopMentors {
            get {
                return ResourceManager.GetString("DiscoverTitle_TopMentors", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_TopPaidGroups {
            get {
                return ResourceManager.GetString("DiscoverTitle_TopPaidGroups", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_TopPaidSignals {
            get {
                return ResourceManager.GetString("DiscoverTitle_TopPaidSignals", resourceCulture);
            }
        }
        
        internal static string DiscoverTitle_TopSignals {
            get {
                return ResourceManager.GetString("DiscoverTitle_TopSignals", resourceCulture);
            }
        }
        
        internal static string DiscoverView_RiskProfilingCompleteAssessment {
            get {
                return ResourceManager.GetString("DiscoverView_RiskProfilingCompleteAssessment", resourceCulture);
            }
        }
        
        internal static string DiscoverView_RiskProfilingRequired {
            get {
                return ResourceManager.GetString("DiscoverView_RiskProfilingRequired", resourceCulture);
            }
        }
        
        internal static string DiscoverView_SearchForStrategyPrompt {
            get {
                return ResourceManager.GetString("DiscoverView_SearchForStrategyPrompt", resourceCulture);
            }
        }
        
        internal static string DiscoverView_Title {
            get {
                return ResourceManager.GetString("DiscoverView_Title", resourceCulture);
            }
        }
        
        internal static string Edit_Copy_Success {
            get {
                return ResourceManager.GetString("Edit_Copy_Success", resourceCulture);
            }
        }
        
        internal static string Edit_Copy_Success_Title {
            get {
                return ResourceManager.GetString("Edit_Copy_Success_Title", resourceCulture);
            }
        }
        
        internal static string EditCopierView_DisplayNameHeader {
            get {
                return ResourceManager.GetString("EditCopierView_DisplayNameHeader", resourceCulture);
            }
        }
        
        internal static string EditCopy_Confirmation_Text {
            get {
                return ResourceManager.GetString("EditCopy_Confirmation_Text", resourceCulture);
            }
        }
        
        internal static string EditCopy_Text {
            get {
                return ResourceManager.GetString("EditCopy_Text", resourceCulture);
            }
        }
        
        internal static string EditOrderView_PrimaryTradeBtn {
            get {
                return ResourceManager.GetString("EditOrderView_PrimaryTradeBtn", resourceCulture);
            }
        }
        
        internal static string EditProfileView_AddImageButton {
            get {
                return ResourceManager.GetString("EditProfileView_AddImageButton", resourceCulture);
            }
        }
        
        internal static string EditProfileView_BiographyHeader {
            get {
                return ResourceManager.GetString("EditProfileView_BiographyHeader", resourceCulture);
            }
        }
        
        internal static string EditProfileView_BiographyPlaceholder {
            get {
                return ResourceManager.GetString("EditProfileView_BiographyPlaceholder", resourceCulture);
            }
        }
        
        internal static string EditProfileView_DisplayNameHeader {
            get {
                return ResourceManager.GetString("EditProfileView_DisplayNameHeader", resourceCulture);
            }
        }
        
        internal static string EditProfileView_DisplayNamePlaceholder {
            get {
                return ResourceManager.GetString("EditProfileView_DisplayNamePlaceholder", resourceCulture);
            }
        }
        
        internal static string EditProfileView_EquityGuideHeader {
            get {
                return ResourceManager.GetString("EditProfileView_EquityGuideHeader", resourceCulture);
            }
        }
        
        internal static string EditProfileView_EquityGuidePlaceholder {
            get {
                return ResourceManager.GetString("EditProfileView_EquityGuidePlaceholder", resourceCulture);
            }
        }
        
        internal static string EditProfileView_FirstNameHeader {
            get {
                return ResourceManager.GetString("EditProfileView_FirstNameHeader", resourceCulture);
            }
        }
        
        internal static string EditProfileView_FirstNamePlaceholder {
            get {
                return ResourceManager.GetString("EditProfileView_FirstNamePlaceholder", resourceCulture);
            }
        }
        
        internal static string EditProfileView_HandleHeader {
            get {
                return ResourceManager.GetString("EditProfileView_HandleHeader", resourceCulture);
            }
        }
        
        internal static string EditProfileView_HandlePlaceholder {
            get {
                return ResourceManager.GetString("EditProfileView_HandlePlaceholder", resourceCulture);
            }
        }
        
        internal static string EditProfileView_IBUrlHeader {
            get {
                return ResourceManager.GetString("EditProfileView_IBUrlHeader", resourceCulture);
            }
        }
        
        internal static string EditProfileView_IBUrlPlaceholder {
            get {
                return ResourceManager.GetString("EditProfileView_IBUrlPlaceholder", resourceCulture);
            }
        }
        
        internal static string EditProfileView_IsHiddenHeader {
            get {
                return ResourceManager.GetString("EditProfileView_IsHiddenHeader", resourceCulture);
            }
        }
        
        internal static string EditProfileView_LastNameHeader {
            get {
                return ResourceManager.GetString("EditProfileView_LastNameHeader", resourceCulture);
            }
        }
        
        internal static string EditProfileView_LastNamePlaceholder {
            get {
                return ResourceManager.GetString("EditProfileView_LastNamePlaceholder", resourceCulture);
            }
        }
        
        internal static string EditProfileView_LocationHeader {
            get {
                return ResourceManager.GetString("EditProfileView_LocationHeader", resourceCulture);
            }
        }
        
        internal static string EditProfileView_LocationPlaceholder {
            get {
                return ResourceManager.GetString("EditProfileView_LocationPlaceholder", resourceCulture);
            }
        }
        
        internal static string EditProfileView_PhotoError_Desc {
            get {
                return ResourceManager.GetString("EditProfileView_PhotoError_Desc", resourceCulture);
            }
        }
        
        internal static string EditProfileView_PhotoError_Title {
            get {
                return ResourceManager.GetString("EditProfileView_PhotoError_Title", resourceCulture);
            }
        }
        
        internal static string EditProfileView_SaveButton {
            get {
                return ResourceManager.GetString("EditProfileView_SaveButton", resourceCulture);
            }
        }
        
        internal static string EditProfileView_SecondWebsiteHeader {
            get {
                return ResourceManager.GetString("EditProfileView_SecondWebsiteHeader", resourceCulture);
            }
        }
        
        internal static string EditProfileView_SecondWebsitePlaceholder {
            get {
                return ResourceManager.GetString("EditProfileView_SecondWebsitePlaceholder", resourceCulture);
            }
        }
        
        internal static string EditProfileView_SuitabilityUrlHeader {
            get {
                return ResourceManager.GetString("EditProfileView_SuitabilityUrlHeader", resourceCulture);
            }
        }
        
        internal static string EditProfileView_SuitbilityUrlPlaceholder {
            get {
                return ResourceManager.GetString("EditProfileView_SuitbilityUrlPlaceholder", resourceCulture);
            }
        }
        
        internal static string EditProfileView_Title {
            get {
                return ResourceManager.GetString("EditProfileView_Title", resourceCulture);
            }
        }
        
        internal static string EditProfileView_UpdateError_Message {
            get {
                return ResourceManager.GetString("EditProfileView_UpdateError_Message", resourceCulture);
            }
        }
        
        internal static string EditProfileView_UpdateError_Title {
            get {
                return ResourceManager.GetString("EditProfileView_UpdateError_Title", resourceCulture);
            }
        }
        
        internal static string EditProfileView_WebsiteHeader {
            get {
                return ResourceManager.GetString("EditProfileView_WebsiteHeader", resourceCulture);
            }
        }
        
        internal static string EditProfileView_WebsitePlaceholder {
            get {
                return ResourceManager.GetString("EditProfileView_WebsitePlaceholder", resourceCulture);
            }
        }

        internal static string EditProfileViewModel_DuplicateHandleError_Message {
            get {
                return ResourceManager.GetString("EditProfileViewModel_DuplicateHandleError_Message", resourceCulture);
            }
        }
        
        internal static string EditTradeTicketView_CurrentPrice {
            get {
                return ResourceManager.GetString("EditTradeTicketView_CurrentPrice", resourceCulture);
            }
        }
        
        internal static string EditTradeTicketView_EditOrder {
            get {
                return ResourceManager.GetString("EditTradeTicketView_EditOrder", resourceCulture);
            }
        }
        
        internal static string EditTradeTicketView_EditPosition {
            get {
                return ResourceManager.GetString("EditTradeTicketView_EditPosition", resourceCulture);
            }
        }
        
        internal static string EditTradeTicketView_ProfitAndLoss {
            get {
                return ResourceManager.GetString("EditTradeTicketView_ProfitAndLoss", resourceCulture);
            }
        }
        
        internal static string EditTradeTicketView_Quantity {
            get {
                return ResourceManager.GetString("EditTradeTicketView_Quantity", resourceCulture);
            }
        }
        
        internal static string EditTradeTicketView_TradePrice {
            get {
                return ResourceManager.GetString("EditTradeTicketView_TradePrice", resourceCulture);
            }
        }
        
        internal static string EditTradeTicketView_TriggerPrice {
            get {
                return ResourceManager.GetString("EditTradeTicketView_TriggerPrice", resourceCulture);
            }
        }
        
        internal static string EditTradeView_PrimaryTradeBtn {
            get {
                return ResourceManager.GetString("EditTradeView_PrimaryTradeBtn", resourceCulture);
            }
        }
        
        internal static string EmailValidation_MissingMessage {
            get {
                return ResourceManager.GetString("EmailValidation_MissingMessage", resourceCulture);
            }
        }
        
        internal static string EmploymentDetails_Band0 {
            get {
                return ResourceManager.GetString("EmploymentDetails_Band0", resourceCulture);
            }
        }
        
        internal static string EmploymentDetails_Band1 {
            get {
                return ResourceManager.GetString("EmploymentDetails_Band1", resourceCulture);
            }
        }
        
        internal static string EmploymentDetails_Band2 {
            get {
                return ResourceManager.GetString("EmploymentDetails_Band2", resourceCulture);
            }
        }
        
        internal static string EmploymentDetails_Band3 {
            get {
                return ResourceManager.GetString("EmploymentDetails_Band3", resourceCulture);
            }
        }
        
        internal static string EmploymentDetails_Band4 {
            get {
                return ResourceManager.GetString("EmploymentDetails_Band4", resourceCulture);
            }
        }
        
        internal static string EmploymentDetails_Band5 {
            get {
                return ResourceManager.GetString("EmploymentDetails_Band5", resourceCulture);
            }
        }
        
        internal static string EmploymentDetails_Band6 {
            get {
                return ResourceManager.GetString("EmploymentDetails_Band6", resourceCulture);
            }
        }
        
        internal static string EmploymentDetails_Band7 {
            get {
                return ResourceManager.GetString("EmploymentDetails_Band7", resourceCulture);
            }
        }
        
        internal static string EmploymentDetails_ComplianceOfficerEmail {
            get {
                return ResourceManager.GetString("EmploymentDetails_ComplianceOfficerEmail", resourceCulture);
            }
        }
        
        internal static string EmploymentDetails_ComplianceOfficerEmailValidationError {
            get {
                return ResourceManager.GetString("EmploymentDetails_ComplianceOfficerEmailValidationError", resourceCulture);
            }
        }
        
        internal static string EmploymentDetails_EmployerNameAndAddress {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmployerNameAndAddress", resourceCulture);
            }
        }
        
        internal static string EmploymentDetails_EmployerNameAndAddressValidationError {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmployerNameAndAddressValidationError", resourceCulture);
            }
        }
        
        internal static string EmploymentDetails_EmploymentDescription {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentDescription", resourceCulture);
            }
        }
        
        internal static string EmploymentDetails_EmploymentDescription_Placeholder {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentDescription_Placeholder", resourceCulture);
            }
        }
        
        internal static string EmploymentDetails_EmploymentDescriptionValidationError {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentDescriptionValidationError", resourceCulture);
            }
        }
        
        internal static string EmploymentDetails_EmploymentRegulated {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentRegulated", resourceCulture);
            }
        }
        
        internal static string EmploymentDetails_EmploymentStatus {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentStatus", resourceCulture);
            }
        }
        
        internal static string EmploymentDetails_EmploymentStatusEmployed {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentStatusEmployed", resourceCulture);
            }
        }
        
        internal static string EmploymentDetails_EmploymentStatusOther {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentStatusOther", resourceCulture);
            }
        }
        
        internal static string EmploymentDetails_EmploymentStatusRetired {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentStatusRetired", resourceCulture);
            }
        }
        
        internal static string EmploymentDetails_EmploymentStatusSelfEmployed {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentStatusSelfEmployed", resourceCulture);
            }
        }
        
        internal static string EmploymentDetails_EmploymentStatusStudent {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentStatusStudent", resourceCulture);
            }
        }
        
        internal static string EmploymentDetails_EmploymentStatusUnemployed {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentStatusUnemployed", resourceCulture);
            }
        }
        
        internal static string EmploymentDetails_EmploymentStatusValidationError {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentStatusValidationError", resourceCulture);
            }
        }
    }
}
