namespace Obberio.UI.Core.Resx {
    internal partial class Resources_zh {
        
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

        internal static string EmploymentDetails_Salary {
            get {
                return ResourceManager.GetString("EmploymentDetails_Salary", resourceCulture);
            }
        }

        internal static string EmploymentDetails_SalaryValidationError {
            get {
                return ResourceManager.GetString("EmploymentDetails_SalaryValidationError", resourceCulture);
            }
        }

        internal static string EmploymentDetails_Savings {
            get {
                return ResourceManager.GetString("EmploymentDetails_Savings", resourceCulture);
            }
        }

        internal static string EmploymentDetails_SavingsValidationError {
            get {
                return ResourceManager.GetString("EmploymentDetails_SavingsValidationError", resourceCulture);
            }
        }

        internal static string EmploymentDetails_ValidationErrorsTitle {
            get {
                return ResourceManager.GetString("EmploymentDetails_ValidationErrorsTitle", resourceCulture);
            }
        }

        internal static string EmptyGroupsPlaceholder_CreateGroup {
            get {
                return ResourceManager.GetString("EmptyGroupsPlaceholder_CreateGroup", resourceCulture);
            }
        }

        internal static string EmptyGroupsPlaceholder_InviteFriendsDescription {
            get {
                return ResourceManager.GetString("EmptyGroupsPlaceholder_InviteFriendsDescription", resourceCulture);
            }
        }

        internal static string EnterGroupCodeView_DoneButton {
            get {
                return ResourceManager.GetString("EnterGroupCodeView_DoneButton", resourceCulture);
            }
        }

        internal static string EnterGroupCodeView_Subtitle {
            get {
                return ResourceManager.GetString("EnterGroupCodeView_Subtitle", resourceCulture);
            }
        }

        internal static string EnterGroupCodeView_Title {
            get {
                return ResourceManager.GetString("EnterGroupCodeView_Title", resourceCulture);
            }
        }

        internal static string EnterGroupCodeViewModel_ErrorBody {
            get {
                return ResourceManager.GetString("EnterGroupCodeViewModel_ErrorBody", resourceCulture);
            }
        }

        internal static string EnterGroupCodeViewModel_ErrorTitle {
            get {
                return ResourceManager.GetString("EnterGroupCodeViewModel_ErrorTitle", resourceCulture);
            }
        }

        internal static string EnterStakeSize {
            get {
                return ResourceManager.GetString("EnterStakeSize", resourceCulture);
            }
        }

        internal static string EnterVerificationCodeView_Action_CheckNumber {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_Action_CheckNumber", resourceCulture);
            }
        }

        internal static string EnterVerificationCodeView_Action_CodeViaEmail {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_Action_CodeViaEmail", resourceCulture);
            }
        }

        internal static string EnterVerificationCodeView_Action_ResendCode {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_Action_ResendCode", resourceCulture);
            }
        }

        internal static string EnterVerificationCodeView_Action_Title {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_Action_Title", resourceCulture);
            }
        }

        internal static string EnterVerificationCodeView_ErrorMessage {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_ErrorMessage", resourceCulture);
            }
        }

        internal static string EnterVerificationCodeView_ErrorTitle {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_ErrorTitle", resourceCulture);
            }
        }

        internal static string EnterVerificationCodeView_InvalidCodeMessage {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_InvalidCodeMessage", resourceCulture);
            }
        }

        internal static string EnterVerificationCodeView_InvalidCodeTitle {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_InvalidCodeTitle", resourceCulture);
            }
        }

        internal static string EnterVerificationCodeView_MissingVerificationCodeDigitsMessage {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_MissingVerificationCodeDigitsMessage", resourceCulture);
            }
        }

        internal static string EnterVerificationCodeView_NoCodeButton {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_NoCodeButton", resourceCulture);
            }
        }

        internal static string EnterVerificationCodeView_Subtitle {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_Subtitle", resourceCulture);
            }
        }

        internal static string EnterVerificationCodeView_Title {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_Title", resourceCulture);
            }
        }

        internal static string EnterVerificationCodeView_VerificationCodeErrorTitle {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_VerificationCodeErrorTitle", resourceCulture);
            }
        }

        internal static string ExecutionAccount_SignUpErrorsTitle {
            get {
                return ResourceManager.GetString("ExecutionAccount_SignUpErrorsTitle", resourceCulture);
            }
        }

        internal static string ExecutionProvider_CityIndex {
            get {
                return ResourceManager.GetString("ExecutionProvider_CityIndex", resourceCulture);
            }
        }

        internal static string ExecutionProvider_InterTrader {
            get {
                return ResourceManager.GetString("ExecutionProvider_InterTrader", resourceCulture);
            }
        }

        internal static string ExpandedTradeCard_Closed {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_Closed", resourceCulture);
            }
        }

        internal static string ExpandedTradeCard_HitLimit {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_HitLimit", resourceCulture);
            }
        }

        internal static string ExpandedTradeCard_HitStop {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_HitStop", resourceCulture);
            }
        }

        internal static string ExpandedTradeCard_MarginCallClosed {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_MarginCallClosed", resourceCulture);
            }
        }

        internal static string ExpandedTradeCard_Open {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_Open", resourceCulture);
            }
        }

        internal static string ExpandedTradeCard_OrderCancelled {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_OrderCancelled", resourceCulture);
            }
        }

        internal static string ExpandedTradeCard_OrderOpen {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_OrderOpen", resourceCulture);
            }
        }

        internal static string ExpandedTradeCard_OrderShared {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_OrderShared", resourceCulture);
            }
        }

        internal static string ExpandedTradeCard_OrderTriggered {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_OrderTriggered", resourceCulture);
            }
        }

        internal static string ExpandedTradeCard_OrderUpdated {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_OrderUpdated", resourceCulture);
            }
        }

        internal static string ExpandedTradeCard_PartClosed {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_PartClosed", resourceCulture);
            }
        }

        internal static string ExpandedTradeCard_Remaining {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_Remaining", resourceCulture);
            }
        }

        internal static string ExpandedTradeCard_TradeShared {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_TradeShared", resourceCulture);
            }
        }

        internal static string ExpandedTradeCard_UpdatedLimit {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_UpdatedLimit", resourceCulture);
            }
        }

        internal static string ExpandedTradeCard_UpdatedStop {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_UpdatedStop", resourceCulture);
            }
        }

        internal static string ExpandedTradeCardCurrentUser_Closed {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_Closed", resourceCulture);
            }
        }

        internal static string ExpandedTradeCardCurrentUser_HitLimit {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_HitLimit", resourceCulture);
            }
        }

        internal static string ExpandedTradeCardCurrentUser_HitStop {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_HitStop", resourceCulture);
            }
        }

        internal static string ExpandedTradeCardCurrentUser_MarginCallClosed {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_MarginCallClosed", resourceCulture);
            }
        }

        internal static string ExpandedTradeCardCurrentUser_Open {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_Open", resourceCulture);
            }
        }

        internal static string ExpandedTradeCardCurrentUser_OrderCancelled {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_OrderCancelled", resourceCulture);
            }
        }

        internal static string ExpandedTradeCardCurrentUser_OrderOpen {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_OrderOpen", resourceCulture);
            }
        }

        internal static string ExpandedTradeCardCurrentUser_OrderShared {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_OrderShared", resourceCulture);
            }
        }

        internal static string ExpandedTradeCardCurrentUser_OrderTriggered {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_OrderTriggered", resourceCulture);
            }
        }

        internal static string ExpandedTradeCardCurrentUser_OrderUpdated {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_OrderUpdated", resourceCulture);
            }
        }

        internal static string ExpandedTradeCardCurrentUser_PartClosed {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_PartClosed", resourceCulture);
            }
        }

        internal static string ExpandedTradeCardCurrentUser_Remaining {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_Remaining", resourceCulture);
            }
        }

        internal static string ExpandedTradeCardCurrentUser_TradeShared {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_TradeShared", resourceCulture);
            }
        }

        internal static string ExpandedTradeCardCurrentUser_UpdatedLimit {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_UpdatedLimit", resourceCulture);
            }
        }

        internal static string ExpandedTradeCardCurrentUser_UpdatedStop {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_UpdatedStop", resourceCulture);
            }
        }

        internal static string FeedbackView_ConfirmCommand {
            get {
                return ResourceManager.GetString("FeedbackView_ConfirmCommand", resourceCulture);
            }
        }

        internal static string FeedbackView_Instruction {
            get {
                return ResourceManager.GetString("FeedbackView_Instruction", resourceCulture);
            }
        }

        internal static string FeedbackView_MorePlaceholder {
            get {
                return ResourceManager.GetString("FeedbackView_MorePlaceholder", resourceCulture);
            }
        }

        internal static string FeedbackView_SubjectPlaceholder {
            get {
                return ResourceManager.GetString("FeedbackView_SubjectPlaceholder", resourceCulture);
            }
        }

        internal static string FeedbackView_Title {
            get {
                return ResourceManager.GetString("FeedbackView_Title", resourceCulture);
            }
        }

        internal static string FeedListView_EmptySubtitle {
            get {
                return ResourceManager.GetString("FeedListView_EmptySubtitle", resourceCulture);
            }
        }

        internal static string FeedListView_EmptyTitle {
            get {
                return ResourceManager.GetString("FeedListView_EmptyTitle", resourceCulture);
            }
        }

        internal static string FeedListView_Title {
            get {
                return ResourceManager.GetString("FeedListView_Title", resourceCulture);
            }
        }

        internal static string FeedTrade_EventDescription_Cancelled {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Cancelled", resourceCulture);
            }
        }

        internal static string FeedTrade_EventDescription_Closed {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Closed", resourceCulture);
            }
        }

        internal static string FeedTrade_EventDescription_Filled {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Filled", resourceCulture);
            }
        }

        internal static string FeedTrade_EventDescription_HitLimit {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_HitLimit", resourceCulture);
            }
        }

        internal static string FeedTrade_EventDescription_HitStop {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_HitStop", resourceCulture);
            }
        }

        internal static string FeedTrade_EventDescription_MarginCallClosed {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_MarginCallClosed", resourceCulture);
            }
        }

        internal static string FeedTrade_EventDescription_MarketExpiryClosed {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_MarketExpiryClosed", resourceCulture);
            }
        }

        internal static string FeedTrade_EventDescription_Open {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Open", resourceCulture);
            }
        }

        internal static string FeedTrade_EventDescription_OrderUpdated {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_OrderUpdated", resourceCulture);
            }
        }

        internal static string FeedTrade_EventDescription_PartClosed {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_PartClosed", resourceCulture);
            }
        }

        internal static string FeedTrade_EventDescription_Pending {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Pending", resourceCulture);
            }
        }

        internal static string FeedTrade_EventDescription_Remaining {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Remaining", resourceCulture);
            }
        }

        internal static string FeedTrade_EventDescription_Shared {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Shared", resourceCulture);
            }
        }

        internal static string FeedTrade_EventDescription_Triggered {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Triggered", resourceCulture);
            }
        }

        internal static string FeedTrade_EventDescription_UpdatedLimit {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_UpdatedLimit", resourceCulture);
            }
        }

        internal static string FeedTrade_EventDescription_UpdatedStop {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_UpdatedStop", resourceCulture);
            }
        }

        internal static string FeeType_Performance {
            get {
                return ResourceManager.GetString("FeeType_Performance", resourceCulture);
            }
        }

        internal static string FeeType_Subscription {
            get {
                return ResourceManager.GetString("FeeType_Subscription", resourceCulture);
            }
        }

        internal static string FeeView_AgreeLabel {
            get {
                return ResourceManager.GetString("FeeView_AgreeLabel", resourceCulture);
            }
        }

        internal static string FeeView_FAQsLabel {
            get {
                return ResourceManager.GetString("FeeView_FAQsLabel", resourceCulture);
            }
        }

        internal static string FeeView_FeeLabel {
            get {
                return ResourceManager.GetString("FeeView_FeeLabel", resourceCulture);
            }
        }

        internal static string FeeView_FeeType {
            get {
                return ResourceManager.GetString("FeeView_FeeType", resourceCulture);
            }
        }

        internal static string FeeView_FixedMonthlyFee {
            get {
                return ResourceManager.GetString("FeeView_FixedMonthlyFee", resourceCulture);
            }
        }

        internal static string FeeView_IBFeeLabel {
            get {
                return ResourceManager.GetString("FeeView_IBFeeLabel", resourceCulture);
            }
        }

        internal static string FeeView_OkLabel {
            get {
                return ResourceManager.GetString("FeeView_OkLabel", resourceCulture);
            }
        }

        internal static string FeeView_PercentProfitChargedMonthly {
            get {
                return ResourceManager.GetString("FeeView_PercentProfitChargedMonthly", resourceCulture);
            }
        }

        internal static string FeeView_TermsLabel {
            get {
                return ResourceManager.GetString("FeeView_TermsLabel", resourceCulture);
            }
        }

        internal static string Follow_NotAllowed_Title {
            get {
                return ResourceManager.GetString("Follow_NotAllowed_Title", resourceCulture);
            }
        }

        internal static string FollowButton_Text {
            get {
                return ResourceManager.GetString("FollowButton_Text", resourceCulture);
            }
        }

        internal static string FollowButton_Text_IsBusy {
            get {
                return ResourceManager.GetString("FollowButton_Text_IsBusy", resourceCulture);
            }
        }

        internal static string FollowListView_Title_Followers {
            get {
                return ResourceManager.GetString("FollowListView_Title_Followers", resourceCulture);
            }
        }

        internal static string FollowListView_Title_Following {
            get {
                return ResourceManager.GetString("FollowListView_Title_Following", resourceCulture);
            }
        }

        internal static string FollowTraders_StepNumber {
            get {
                return ResourceManager.GetString("FollowTraders_StepNumber", resourceCulture);
            }
        }

        internal static string FollowTraders_Title {
            get {
                return ResourceManager.GetString("FollowTraders_Title", resourceCulture);
            }
        }

        internal static string GeneralErrorView_Desc {
            get {
                return ResourceManager.GetString("GeneralErrorView_Desc", resourceCulture);
            }
        }

        internal static string GeneralErrorView_Header {
            get {
                return ResourceManager.GetString("GeneralErrorView_Header", resourceCulture);
            }
        }

        internal static string GeneralErrorView_RetryButton {
            get {
                return ResourceManager.GetString("GeneralErrorView_RetryButton", resourceCulture);
            }
        }

        internal static string GrantAdminRightsView_Next {
            get {
                return ResourceManager.GetString("GrantAdminRightsView_Next", resourceCulture);
            }
        }

        internal static string GrantAdminRightsView_StepNumber {
            get {
                return ResourceManager.GetString("GrantAdminRightsView_StepNumber", resourceCulture);
            }
        }

        internal static string GrantAdminRightsView_Title {
            get {
                return ResourceManager.GetString("GrantAdminRightsView_Title", resourceCulture);
            }
        }

        internal static string GroupChat_ImageInstruction {
            get {
                return ResourceManager.GetString("GroupChat_ImageInstruction", resourceCulture);
            }
        }

        internal static string GroupChatActionSheet_Cancel {
            get {
                return ResourceManager.GetString("GroupChatActionSheet_Cancel", resourceCulture);
            }
        }

        internal static string GroupChatActionSheet_Image {
            get {
                return ResourceManager.GetString("GroupChatActionSheet_Image", resourceCulture);
            }
        }

        internal static string GroupChatActionSheet_Sharing {
            get {
                return ResourceManager.GetString("GroupChatActionSheet_Sharing", resourceCulture);
            }
        }

        internal static string GroupChatActionSheet_Trade {
            get {
                return ResourceManager.GetString("GroupChatActionSheet_Trade", resourceCulture);
            }
        }

        internal static string GroupChatFilterHeader_Admin {
            get {
                return ResourceManager.GetString("GroupChatFilterHeader_Admin", resourceCulture);
            }
        }

        internal static string GroupChatFilterHeader_Comment {
            get {
                return ResourceManager.GetString("GroupChatFilterHeader_Comment", resourceCulture);
            }
        }

        internal static string GroupChatFilterHeader_Multi {
            get {
                return ResourceManager.GetString("GroupChatFilterHeader_Multi", resourceCulture);
            }
        }

        internal static string GroupChatFilterHeader_Trades {
            get {
                return ResourceManager.GetString("GroupChatFilterHeader_Trades", resourceCulture);
            }
        }

        internal static string GroupChatMediaView_Title {
            get {
                return ResourceManager.GetString("GroupChatMediaView_Title", resourceCulture);
            }
        }

        internal static string GroupChatTemplate_NewMessage {
            get {
                return ResourceManager.GetString("GroupChatTemplate_NewMessage", resourceCulture);
            }
        }

        internal static string GroupChatView_EmptyCreateGroup {
            get {
                return ResourceManager.GetString("GroupChatView_EmptyCreateGroup", resourceCulture);
            }
        }

        internal static string GroupChatView_EmptyDiscover {
            get {
                return ResourceManager.GetString("GroupChatView_EmptyDiscover", resourceCulture);
            }
        }

        internal static string GroupChatView_EmptySubtitle {
            get {
                return ResourceManager.GetString("GroupChatView_EmptySubtitle", resourceCulture);
            }
        }

        internal static string GroupChatView_EmptyTitle {
            get {
                return ResourceManager.GetString("GroupChatView_EmptyTitle", resourceCulture);
            }
        }

        internal static string GroupChatView_FromYou {
            get {
                return ResourceManager.GetString("GroupChatView_FromYou", resourceCulture);
            }
        }

        internal static string GroupChatView_FromYour {
            get {
                return ResourceManager.GetString("GroupChatView_FromYour", resourceCulture);
            }
        }

        internal static string GroupChatView_LoadEarlier {
            get {
                return ResourceManager.GetString("GroupChatView_LoadEarlier", resourceCulture);
            }
        }

        internal static string GroupChatView_LoadError {
            get {
                return ResourceManager.GetString("GroupChatView_LoadError", resourceCulture);
            }
        }

        internal static string GroupChatView_Loading {
            get {
                return ResourceManager.GetString("GroupChatView_Loading", resourceCulture);
            }
        }

        internal static string GroupChatView_LoadRetry {
            get {
                return ResourceManager.GetString("GroupChatView_LoadRetry", resourceCulture);
            }
        }

        internal static string GroupChatView_MessagePlaceholder {
            get {
                return ResourceManager.GetString("GroupChatView_MessagePlaceholder", resourceCulture);
            }
        }

        internal static string GroupChatView_PaidWelcomeMessage {
            get {
                return ResourceManager.GetString("GroupChatView_PaidWelcomeMessage", resourceCulture);
            }
        }

        internal static string GroupChatView_PaidWelcomeSubMessage {
            get {
                return ResourceManager.GetString("GroupChatView_PaidWelcomeSubMessage", resourceCulture);
            }
        }

        internal static string GroupChatView_PhotoError_Desc {
            get {
                return ResourceManager.GetString("GroupChatView_PhotoError_Desc", resourceCulture);
            }
        }

        internal static string GroupChatView_PhotoError_Title {
            get {
                return ResourceManager.GetString("GroupChatView_PhotoError_Title", resourceCulture);
            }
        }

        internal static string GroupChatView_ResendAction_Delete {
            get {
                return ResourceManager.GetString("GroupChatView_ResendAction_Delete", resourceCulture);
            }
        }

        internal static string GroupChatView_ResendAction_Title {
            get {
                return ResourceManager.GetString("GroupChatView_ResendAction_Title", resourceCulture);
            }
        }

        internal static string GroupChatView_ResendAction_TryAgain {
            get {
                return ResourceManager.GetString("GroupChatView_ResendAction_TryAgain", resourceCulture);
            }
        }

        internal static string GroupChatView_SpectatorOnlyDescription {
            get {
                return ResourceManager.GetString("GroupChatView_SpectatorOnlyDescription", resourceCulture);
            }
        }

        internal static string GroupChatView_TradeTapped_OrderTitle {
            get {
                return ResourceManager.GetString("GroupChatView_TradeTapped_OrderTitle", resourceCulture);
            }
        }

        internal static string GroupChatView_TradeTapped_Title {
            get {
                return ResourceManager.GetString("GroupChatView_TradeTapped_Title", resourceCulture);
            }
        }

        internal static string GroupChatView_WelcomeMessage {
            get {
                return ResourceManager.GetString("GroupChatView_WelcomeMessage", resourceCulture);
            }
        }

        internal static string GroupChatViewModel_IndeterminateBookingDescription {
            get {
                return ResourceManager.GetString("GroupChatViewModel_IndeterminateBookingDescription", resourceCulture);
            }
        }

        internal static string GroupChatViewModel_IndeterminateBookingTitle {
            get {
                return ResourceManager.GetString("GroupChatViewModel_IndeterminateBookingTitle", resourceCulture);
            }
        }

        internal static string GroupInformation_Cost {
            get {
                return ResourceManager.GetString("GroupInformation_Cost", resourceCulture);
            }
        }

        internal static string GroupInformation_Free {
            get {
                return ResourceManager.GetString("GroupInformation_Free", resourceCulture);
            }
        }

        internal static string GroupInviteText {
            get {
                return ResourceManager.GetString("GroupInviteText", resourceCulture);
            }
        }

        internal static string GroupListView_NoGroupsFormatString {
            get {
                return ResourceManager.GetString("GroupListView_NoGroupsFormatString", resourceCulture);
            }
        }

        internal static string GroupMemberView_ActionSheet_GiveAdminRights {
            get {
                return ResourceManager.GetString("GroupMemberView_ActionSheet_GiveAdminRights", resourceCulture);
            }
        }

        internal static string GroupMemberView_ActionSheet_RemoveFromGroup {
            get {
                return ResourceManager.GetString("GroupMemberView_ActionSheet_RemoveFromGroup", resourceCulture);
            }
        }

        internal static string GroupMemberView_ActionSheet_RevokeAdminRights {
            get {
                return ResourceManager.GetString("GroupMemberView_ActionSheet_RevokeAdminRights", resourceCulture);
            }
        }

        internal static string GroupMemberView_ActionSheet_TitleFormatString {
            get {
                return ResourceManager.GetString("GroupMemberView_ActionSheet_TitleFormatString", resourceCulture);
            }
        }

        internal static string GroupMemberView_ActionSheet_ViewProfile {
            get {
                return ResourceManager.GetString("GroupMemberView_ActionSheet_ViewProfile", resourceCulture);
            }
        }

        internal static string GroupMemberView_GroupAdmin {
            get {
                return ResourceManager.GetString("GroupMemberView_GroupAdmin", resourceCulture);
            }
        }

        internal static string GroupMemberView_GroupCreator {
            get {
                return ResourceManager.GetString("GroupMemberView_GroupCreator", resourceCulture);
            }
        }

        internal static string GroupRestrictionType_AdminEngagement {
            get {
                return ResourceManager.GetString("GroupRestrictionType_AdminEngagement", resourceCulture);
            }
        }

        internal static string GroupRestrictionType_FullEngagement {
            get {
                return ResourceManager.GetString("GroupRestrictionType_FullEngagement", resourceCulture);
            }
        }

        internal static string GroupRestrictionType_ViewOnly {
            get {
                return ResourceManager.GetString("GroupRestrictionType_ViewOnly", resourceCulture);
            }
        }

        internal static string GroupRestrictionTypeDescription_AdminCanRestrict {
            get {
                return ResourceManager.GetString("GroupRestrictionTypeDescription_AdminCanRestrict", resourceCulture);
            }
        }

        internal static string GroupRestrictionTypeDescription_Messages {
            get {
                return ResourceManager.GetString("GroupRestrictionTypeDescription_Messages", resourceCulture);
            }
        }

        internal static string GroupRestrictionTypeDescription_Open {
            get {
                return ResourceManager.GetString("GroupRestrictionTypeDescription_Open", resourceCulture);
            }
        }

        internal static string GroupsListView_ExitGroupMessage {
            get {
                return ResourceManager.GetString("GroupsListView_ExitGroupMessage", resourceCulture);
            }
        }

        internal static string GroupsListView_ExitGroupTitle {
            get {
                return ResourceManager.GetString("GroupsListView_ExitGroupTitle", resourceCulture);
            }
        }

        internal static string GroupStatsView_AverageMessagesPerMonth {
            get {
                return ResourceManager.GetString("GroupStatsView_AverageMessagesPerMonth", resourceCulture);
            }
        }

        internal static string GroupStatsView_AverageNetPointsPerMonth {
            get {
                return ResourceManager.GetString("GroupStatsView_AverageNetPointsPerMonth", resourceCulture);
            }
        }

        internal static string GroupStatsView_AverageTradesPerMonth {
            get {
                return ResourceManager.GetString("GroupStatsView_AverageTradesPerMonth", resourceCulture);
            }
        }

        internal static string GroupStatsView_LifeTimeNetPoints {
            get {
                return ResourceManager.GetString("GroupStatsView_LifeTimeNetPoints", resourceCulture);
            }
        }

        internal static string GroupStatsView_Members {
            get {
                return ResourceManager.GetString("GroupStatsView_Members", resourceCulture);
            }
        }

        internal static string GroupStatsView_NoData {
            get {
                return ResourceManager.GetString("GroupStatsView_NoData", resourceCulture);
            }
        }

        internal static string GroupStatsView_RecentClosedTradesHeading {
            get {
                return ResourceManager.GetString("GroupStatsView_RecentClosedTradesHeading", resourceCulture);
            }
        }

        internal static string GroupStatsView_StatsHeading {
            get {
                return ResourceManager.GetString("GroupStatsView_StatsHeading", resourceCulture);
            }
        }

        internal static string GroupStatsView_TopTradedMarketsHeading {
            get {
                return ResourceManager.GetString("GroupStatsView_TopTradedMarketsHeading", resourceCulture);
            }
        }
    }
}
