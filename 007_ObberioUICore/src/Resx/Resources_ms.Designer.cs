namespace Obberio.UI.Core.Resx
{
    internal partial class Resources_ms
    {
        
        internal static string EditCopy_Text {
            get {
                return ResourceManager.GetString("EditCopy_Text", resourceCulture);
            }
        }
        
        internal static string Confirm_EditCopy_Text {
            get {
                return ResourceManager.GetString("Confirm_EditCopy_Text", resourceCulture);
            }
        }
        
        internal static string Uncopy_Text {
            get {
                return ResourceManager.GetString("Uncopy_Text", resourceCulture);
            }
        }
        
        internal static string AutoCopyView_Description {
            get {
                return ResourceManager.GetString("AutoCopyView_Description", resourceCulture);
            }
        }
        
        internal static string Uncopy_Confirmation_Title {
            get {
                return ResourceManager.GetString("Uncopy_Confirmation_Title", resourceCulture);
            }
        }
        
        internal static string EditCopy_Confirmation_Text {
            get {
                return ResourceManager.GetString("EditCopy_Confirmation_Text", resourceCulture);
            }
        }
        
        internal static string Uncopy_Confirmation_Text {
            get {
                return ResourceManager.GetString("Uncopy_Confirmation_Text", resourceCulture);
            }
        }
        
        internal static string Edit_Copy_Success_Title {
            get {
                return ResourceManager.GetString("Edit_Copy_Success_Title", resourceCulture);
            }
        }
        
        internal static string Edit_Copy_Success {
            get {
                return ResourceManager.GetString("Edit_Copy_Success", resourceCulture);
            }
        }
        
        internal static string Uncopy_Success_Title {
            get {
                return ResourceManager.GetString("Uncopy_Success_Title", resourceCulture);
            }
        }
        
        internal static string Uncopy_Success {
            get {
                return ResourceManager.GetString("Uncopy_Success", resourceCulture);
            }
        }
        
        internal static string AutoCopy_Description {
            get {
                return ResourceManager.GetString("AutoCopy_Description", resourceCulture);
            }
        }
        
        internal static string AutoCopyView_RiskType {
            get {
                return ResourceManager.GetString("AutoCopyView_RiskType", resourceCulture);
            }
        }
        
        internal static string AutoCopyView_RiskType_PercentageRiskPerTradeByEquity {
            get {
                return ResourceManager.GetString("AutoCopyView_RiskType_PercentageRiskPerTradeByEquity", resourceCulture);
            }
        }
        
        internal static string AutoCopyView_MoneyManagementType {
            get {
                return ResourceManager.GetString("AutoCopyView_MoneyManagementType", resourceCulture);
            }
        }
        
        internal static string AutoCopyView_CopyOpenTrades {
            get {
                return ResourceManager.GetString("AutoCopyView_CopyOpenTrades", resourceCulture);
            }
        }
        
        internal static string AutoCopyView_RiskValue {
            get {
                return ResourceManager.GetString("AutoCopyView_RiskValue", resourceCulture);
            }
        }
        
        internal static string AutoCopyView_Amount_To_Mirror {
            get {
                return ResourceManager.GetString("AutoCopyView_Amount_To_Mirror", resourceCulture);
            }
        }
        
        internal static string AutoCopyView_Application_Progress {
            get {
                return ResourceManager.GetString("AutoCopyView_Application_Progress", resourceCulture);
            }
        }
        
        internal static string AutoCopyView_Application_Processing {
            get {
                return ResourceManager.GetString("AutoCopyView_Application_Processing", resourceCulture);
            }
        }
        
        internal static string AutoCopyView_Application_Active {
            get {
                return ResourceManager.GetString("AutoCopyView_Application_Active", resourceCulture);
            }
        }
        
        internal static string AutoCopyView_RiskValue_Info {
            get {
                return ResourceManager.GetString("AutoCopyView_RiskValue_Info", resourceCulture);
            }
        }
        
        internal static string AutoCopyView_AmountToMirror_Info {
            get {
                return ResourceManager.GetString("AutoCopyView_AmountToMirror_Info", resourceCulture);
            }
        }
        
        internal static string AutoCopyView_Confirmation_Title {
            get {
                return ResourceManager.GetString("AutoCopyView_Confirmation_Title", resourceCulture);
            }
        }
        
        internal static string AutoCopyView_Confirmation {
            get {
                return ResourceManager.GetString("AutoCopyView_Confirmation", resourceCulture);
            }
        }
        
        internal static string AutoCopyView_Success {
            get {
                return ResourceManager.GetString("AutoCopyView_Success", resourceCulture);
            }
        }
        
        internal static string AutoCopyView_Success_Text {
            get {
                return ResourceManager.GetString("AutoCopyView_Success_Text", resourceCulture);
            }
        }
        
        internal static string AutoCopyView_Error_Title {
            get {
                return ResourceManager.GetString("AutoCopyView_Error_Title", resourceCulture);
            }
        }
        
        internal static string AutoCopyView_Error_Description {
            get {
                return ResourceManager.GetString("AutoCopyView_Error_Description", resourceCulture);
            }
        }
        
        internal static string Uncopy_Error_Description {
            get {
                return ResourceManager.GetString("Uncopy_Error_Description", resourceCulture);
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
        
        internal static string UnfollowButton_Text {
            get {
                return ResourceManager.GetString("UnfollowButton_Text", resourceCulture);
            }
        }
        
        internal static string UnfollowButton_Text_IsBusy {
            get {
                return ResourceManager.GetString("UnfollowButton_Text_IsBusy", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsAdminView_InfoAlert {
            get {
                return ResourceManager.GetString("ViewGroupAsAdminView_InfoAlert", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsAdminView_ConfirmChanges {
            get {
                return ResourceManager.GetString("ViewGroupAsAdminView_ConfirmChanges", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsAdminView_RemoveMember_MessageFormat {
            get {
                return ResourceManager.GetString("ViewGroupAsAdminView_RemoveMember_MessageFormat", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsAdminView_RemoveMember_Title {
            get {
                return ResourceManager.GetString("ViewGroupAsAdminView_RemoveMember_Title", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsAdminView_SaveFailedErrorMessage {
            get {
                return ResourceManager.GetString("ViewGroupAsAdminView_SaveFailedErrorMessage", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsAdminView_ToggleAdminError_Title {
            get {
                return ResourceManager.GetString("ViewGroupAsAdminView_ToggleAdminError_Title", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsAdminView_ToggleAdminError_Description {
            get {
                return ResourceManager.GetString("ViewGroupAsAdminView_ToggleAdminError_Description", resourceCulture);
            }
        }
        
        internal static string GroupInformation_Free {
            get {
                return ResourceManager.GetString("GroupInformation_Free", resourceCulture);
            }
        }
        
        internal static string GroupInformation_Cost {
            get {
                return ResourceManager.GetString("GroupInformation_Cost", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_AlreadyInvited_MessageFormat {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_AlreadyInvited_MessageFormat", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_AlreadyMember_MessageFormat {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_AlreadyMember_MessageFormat", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_AlreadyMember_Title {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_AlreadyMember_Title", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_InviteAnotherPerson {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_InviteAnotherPerson", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_InviteError_Title {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_InviteError_Title", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_InviteError_Message {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_InviteError_Message", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_LeaveGroup {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_LeaveGroup_ConfirmTitle {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_ConfirmTitle", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_LeaveGroup_ConfirmMessage {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_ConfirmMessage", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_LeavePaidGroup_ConfirmTitle {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeavePaidGroup_ConfirmTitle", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_LeavePaidGroup_ConfirmMessage {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeavePaidGroup_ConfirmMessage", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_LeaveGroup_EndSubscriptionTitle {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_EndSubscriptionTitle", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_LeaveGroup_EndSubscriptionMessage {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_EndSubscriptionMessage", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_LeavePaidGroup_EndSubscriptionTitle {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeavePaidGroup_EndSubscriptionTitle", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_LeavePaidGroup_EndSubscriptionMessage {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeavePaidGroup_EndSubscriptionMessage", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_LeaveGroup_CancelSubscriptionTitle {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_CancelSubscriptionTitle", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_LeaveGroup_CancelSubscriptionMessage {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_CancelSubscriptionMessage", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_LeaveGroup_ErrorMessage {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_ErrorMessage", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_SendInvites {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_SendInvites", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_SendInvitesHeader {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_SendInvitesHeader", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_CancelTrial {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_CancelTrial", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_CancelSubscription {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_CancelSubscription", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_InvalidContact_Title {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_InvalidContact_Title", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_InvalidContact_Message {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_InvalidContact_Message", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsNonMemberView_CreatedFormat {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_CreatedFormat", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsNonMemberView_JoinConfirmation_Title {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinConfirmation_Title", resourceCulture);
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
        
        internal static string SubscriptionCost {
            get {
                return ResourceManager.GetString("SubscriptionCost", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsNonMemberView_JoinConfirmation_Message_Subscription {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinConfirmation_Message_Subscription", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsNonMemberView_JoinError_Title {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinError_Title", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsNonMemberView_JoinSetupPayment_Title {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinSetupPayment_Title", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsNonMemberView_JoinError_InvalidCoupon_Title {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinError_InvalidCoupon_Title", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsNonMemberView_JoinError_InvalidCoupon_Message {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinError_InvalidCoupon_Message", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsNonMemberView_JoinSetupPayment_Message {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinSetupPayment_Message", resourceCulture);
            }
        }
        
        internal static string ProfileView_CopySetupPayment_Message {
            get {
                return ResourceManager.GetString("ProfileView_CopySetupPayment_Message", resourceCulture);
            }
        }
        
        internal static string ProfileViewModel_MustCopyToFollow_Title {
            get {
                return ResourceManager.GetString("ProfileViewModel_MustCopyToFollow_Title", resourceCulture);
            }
        }
        
        internal static string ProfileViewModel_MustCopyToFollow_Body {
            get {
                return ResourceManager.GetString("ProfileViewModel_MustCopyToFollow_Body", resourceCulture);
            }
        }
        
        internal static string ProfileViewModel_Copy_Title {
            get {
                return ResourceManager.GetString("ProfileViewModel_Copy_Title", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsNonMemberView_JoinError_Message {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinError_Message", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsNonMemberView_JoinGroup {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinGroup", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsNonMemberView_GroupInfo_Title {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_GroupInfo_Title", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsNonMemberView_GroupType {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_GroupType", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsNonMemberView_GroupTypeCapitals {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_GroupTypeCapitals", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsNonMemberView_PublicGroup {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_PublicGroup", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsNonMemberView_PrivateGroup {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_PrivateGroup", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsNonMemberView_SpectatorGroup {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_SpectatorGroup", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsNonMemberView_Coupon {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_Coupon", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsNonMemberView_Coupon_Placeholder {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_Coupon_Placeholder", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsNonMemberView_ViewMentorTerms {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_ViewMentorTerms", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsNonMemberView_TopMembersHeaderFormat {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_TopMembersHeaderFormat", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsNonMemberView_ViewAllMembersFormat {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_ViewAllMembersFormat", resourceCulture);
            }
        }
        
        internal static string ShareGroupCommand_ShareTitle {
            get {
                return ResourceManager.GetString("ShareGroupCommand_ShareTitle", resourceCulture);
            }
        }
        
        internal static string ShareGroupCommand_ShareChooserTitle {
            get {
                return ResourceManager.GetString("ShareGroupCommand_ShareChooserTitle", resourceCulture);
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
        
        internal static string ViewProfileGroupsView_NoGroupsFormatString {
            get {
                return ResourceManager.GetString("ViewProfileGroupsView_NoGroupsFormatString", resourceCulture);
            }
        }
        
        internal static string ViewProfileGroupsView_TitleFormatString {
            get {
                return ResourceManager.GetString("ViewProfileGroupsView_TitleFormatString", resourceCulture);
            }
        }
        
        internal static string ViewProfileTradesView_NoTradesFormatString {
            get {
                return ResourceManager.GetString("ViewProfileTradesView_NoTradesFormatString", resourceCulture);
            }
        }
        
        internal static string ViewProfileTradesView_TitleFormatString {
            get {
                return ResourceManager.GetString("ViewProfileTradesView_TitleFormatString", resourceCulture);
            }
        }
        
        internal static string ViewProfileView_BioLabel {
            get {
                return ResourceManager.GetString("ViewProfileView_BioLabel", resourceCulture);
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
        
        internal static string DayProfileView_Title {
            get {
                return ResourceManager.GetString("DayProfileView_Title", resourceCulture);
            }
        }
        
        internal static string WeekProfileView_Title {
            get {
                return ResourceManager.GetString("WeekProfileView_Title", resourceCulture);
            }
        }
        
        internal static string MonthProfileView_Title {
            get {
                return ResourceManager.GetString("MonthProfileView_Title", resourceCulture);
            }
        }
        
        internal static string YearProfileView_Title {
            get {
                return ResourceManager.GetString("YearProfileView_Title", resourceCulture);
            }
        }
        
        internal static string ViewProfileView_Error_Follow {
            get {
                return ResourceManager.GetString("ViewProfileView_Error_Follow", resourceCulture);
            }
        }
        
        internal static string Follow_NotAllowed_Title {
            get {
                return ResourceManager.GetString("Follow_NotAllowed_Title", resourceCulture);
            }
        }
        
        internal static string ViewProfileView_Error_Follow_NotAllowed {
            get {
                return ResourceManager.GetString("ViewProfileView_Error_Follow_NotAllowed", resourceCulture);
            }
        }
        
        internal static string ViewProfileView_Error_Unfollow {
            get {
                return ResourceManager.GetString("ViewProfileView_Error_Unfollow", resourceCulture);
            }
        }
        
        internal static string ViewProfileView_GroupsLabel {
            get {
                return ResourceManager.GetString("ViewProfileView_GroupsLabel", resourceCulture);
            }
        }
        
        internal static string ViewProfileView_LinkedInLabel {
            get {
                return ResourceManager.GetString("ViewProfileView_LinkedInLabel", resourceCulture);
            }
        }
        
        internal static string ViewProfileView_LocationLabel {
            get {
                return ResourceManager.GetString("ViewProfileView_LocationLabel", resourceCulture);
            }
        }
        
        internal static string ViewProfileView_TradesLabel {
            get {
                return ResourceManager.GetString("ViewProfileView_TradesLabel", resourceCulture);
            }
        }
        
        internal static string ViewProfileView_ViewButton {
            get {
                return ResourceManager.GetString("ViewProfileView_ViewButton", resourceCulture);
            }
        }
        
        internal static string ViewProfileView_ViewButton_Disabled {
            get {
                return ResourceManager.GetString("ViewProfileView_ViewButton_Disabled", resourceCulture);
            }
        }
        
        internal static string ViewProfileView_WebsiteLabel {
            get {
                return ResourceManager.GetString("ViewProfileView_WebsiteLabel", resourceCulture);
            }
        }
        
        internal static string ShareProfileCommand_ShareChooserTitle {
            get {
                return ResourceManager.GetString("ShareProfileCommand_ShareChooserTitle", resourceCulture);
            }
        }
        
        internal static string More_Text {
            get {
                return ResourceManager.GetString("More_Text", resourceCulture);
            }
        }
        
        internal static string TraderPositionsView_OpenPositions {
            get {
                return ResourceManager.GetString("TraderPositionsView_OpenPositions", resourceCulture);
            }
        }
        
        internal static string TraderPositionsView_Unrealised {
            get {
                return ResourceManager.GetString("TraderPositionsView_Unrealised", resourceCulture);
            }
        }
        
        internal static string TraderPositionsView_ClosedPositions {
            get {
                return ResourceManager.GetString("TraderPositionsView_ClosedPositions", resourceCulture);
            }
        }
        
        internal static string TraderPositionsView_Realised {
            get {
                return ResourceManager.GetString("TraderPositionsView_Realised", resourceCulture);
            }
        }
        
        internal static string NavigationBar_ProfitLoss {
            get {
                return ResourceManager.GetString("NavigationBar_ProfitLoss", resourceCulture);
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
        
        internal static string Notification_LatestMessage {
            get {
                return ResourceManager.GetString("Notification_LatestMessage", resourceCulture);
            }
        }
        
        internal static string AvailableFundsView_EquityDescription {
            get {
                return ResourceManager.GetString("AvailableFundsView_EquityDescription", resourceCulture);
            }
        }
        
        internal static string AvailableFundsView_BalanceDescription {
            get {
                return ResourceManager.GetString("AvailableFundsView_BalanceDescription", resourceCulture);
            }
        }
        
        internal static string AvailableFundsView_ProfitDescription {
            get {
                return ResourceManager.GetString("AvailableFundsView_ProfitDescription", resourceCulture);
            }
        }
        
        internal static string AvailableFundsView_AvailableMarginDescription {
            get {
                return ResourceManager.GetString("AvailableFundsView_AvailableMarginDescription", resourceCulture);
            }
        }
        
        internal static string AvailableFundsView_NegativeMarginDescription {
            get {
                return ResourceManager.GetString("AvailableFundsView_NegativeMarginDescription", resourceCulture);
            }
        }
        
        internal static string AvailableFundsView_UsedMarginDescription {
            get {
                return ResourceManager.GetString("AvailableFundsView_UsedMarginDescription", resourceCulture);
            }
        }
        
        internal static string AggregatePositionItemView_NetStake {
            get {
                return ResourceManager.GetString("AggregatePositionItemView_NetStake", resourceCulture);
            }
        }
        
        internal static string AggregatePositionItemView_AverageEntry {
            get {
                return ResourceManager.GetString("AggregatePositionItemView_AverageEntry", resourceCulture);
            }
        }
        
        internal static string AggregatePositionItemView_BuyLivePrice {
            get {
                return ResourceManager.GetString("AggregatePositionItemView_BuyLivePrice", resourceCulture);
            }
        }
        
        internal static string AggregatePositionItemView_SellLivePrice {
            get {
                return ResourceManager.GetString("AggregatePositionItemView_SellLivePrice", resourceCulture);
            }
        }
        
        internal static string AggregatePositionItemView_MidLivePrice {
            get {
                return ResourceManager.GetString("AggregatePositionItemView_MidLivePrice", resourceCulture);
            }
        }
        
        internal static string AggregatePositionItemView_AverageStop {
            get {
                return ResourceManager.GetString("AggregatePositionItemView_AverageStop", resourceCulture);
            }
        }
        
        internal static string AggregatePositionItemView_AverageLimit {
            get {
                return ResourceManager.GetString("AggregatePositionItemView_AverageLimit", resourceCulture);
            }
        }
        
        internal static string OpenPositionsView_EmptyTitle {
            get {
                return ResourceManager.GetString("OpenPositionsView_EmptyTitle", resourceCulture);
            }
        }
        
        internal static string OpenPositionsView_EmptySubtitle {
            get {
                return ResourceManager.GetString("OpenPositionsView_EmptySubtitle", resourceCulture);
            }
        }
        
        internal static string OpenPositionsView_Column_EntryMarketPrice {
            get {
                return ResourceManager.GetString("OpenPositionsView_Column_EntryMarketPrice", resourceCulture);
            }
        }
        
        internal static string OpenPositionsView_Column_EntryClosedPrice {
            get {
                return ResourceManager.GetString("OpenPositionsView_Column_EntryClosedPrice", resourceCulture);
            }
        }
        
        internal static string OpenPositionsView_Column_TriggerMarketPrice {
            get {
                return ResourceManager.GetString("OpenPositionsView_Column_TriggerMarketPrice", resourceCulture);
            }
        }
        
        internal static string OpenPositionsView_Column_Quantity {
            get {
                return ResourceManager.GetString("OpenPositionsView_Column_Quantity", resourceCulture);
            }
        }
        
        internal static string OpenPositionsView_Column_ProfitLoss {
            get {
                return ResourceManager.GetString("OpenPositionsView_Column_ProfitLoss", resourceCulture);
            }
        }
        
        internal static string OpenPositionsView_EntryMarketPriceSeparator {
            get {
                return ResourceManager.GetString("OpenPositionsView_EntryMarketPriceSeparator", resourceCulture);
            }
        }
        
        internal static string OpenPositionsView_Title {
            get {
                return ResourceManager.GetString("OpenPositionsView_Title", resourceCulture);
            }
        }
        
        internal static string OpenPositionsView_UnknownPrice {
            get {
                return ResourceManager.GetString("OpenPositionsView_UnknownPrice", resourceCulture);
            }
        }
        
        internal static string OrderPositionsView_Title {
            get {
                return ResourceManager.GetString("OrderPositionsView_Title", resourceCulture);
            }
        }
        
        internal static string OrderPositionsView_EmptyTitle {
            get {
                return ResourceManager.GetString("OrderPositionsView_EmptyTitle", resourceCulture);
            }
        }
        
        internal static string OrderPositionsView_EmptySubtitle {
            get {
                return ResourceManager.GetString("OrderPositionsView_EmptySubtitle", resourceCulture);
            }
        }
        
        internal static string PicturePickerService_iOS_TakePhoto {
            get {
                return ResourceManager.GetString("PicturePickerService_iOS_TakePhoto", resourceCulture);
            }
        }
        
        internal static string PicturePickerService_iOS_UseLibrary {
            get {
                return ResourceManager.GetString("PicturePickerService_iOS_UseLibrary", resourceCulture);
            }
        }
        
        internal static string PicturePickerService_Prompt {
            get {
                return ResourceManager.GetString("PicturePickerService_Prompt", resourceCulture);
            }
        }
        
        internal static string PositionsView_Title {
            get {
                return ResourceManager.GetString("PositionsView_Title", resourceCulture);
            }
        }
        
        internal static string PublicGroupsListView_SplashTitle {
            get {
                return ResourceManager.GetString("PublicGroupsListView_SplashTitle", resourceCulture);
            }
        }
        
        internal static string PublicGroupsListView_SplashDescription {
            get {
                return ResourceManager.GetString("PublicGroupsListView_SplashDescription", resourceCulture);
            }
        }
        
        internal static string PublicGroupsListView_SplashOkButton {
            get {
                return ResourceManager.GetString("PublicGroupsListView_SplashOkButton", resourceCulture);
            }
        }
        
        internal static string PublicGroupsListView_SplashCodeButton {
            get {
                return ResourceManager.GetString("PublicGroupsListView_SplashCodeButton", resourceCulture);
            }
        }
        
        internal static string PublicGroupsListView_Title {
            get {
                return ResourceManager.GetString("PublicGroupsListView_Title", resourceCulture);
            }
        }
        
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
    }
}
