namespace Obberio.UI.Resources.Localization {
    internal partial class AppResources {
        
        internal static string UserDetails_ValidationErrorsTitle {
            get {
                return ResourceManager.GetString("UserDetails_ValidationErrorsTitle", resourceCulture);
            }
        }
        
        internal static string UserDetailsView_DateOfBirth {
            get {
                return ResourceManager.GetString("UserDetailsView_DateOfBirth", resourceCulture);
            }
        }
        
        internal static string UserDetailsView_Email {
            get {
                return ResourceManager.GetString("UserDetailsView_Email", resourceCulture);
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
        
        internal static string UserDetailsView_Password {
            get {
                return ResourceManager.GetString("UserDetailsView_Password", resourceCulture);
            }
        }
        
        internal static string UserDetailsView_Phone {
            get {
                return ResourceManager.GetString("UserDetailsView_Phone", resourceCulture);
            }
        }
        
        internal static string UserDetailsView_Saluatation_Dr {
            get {
                return ResourceManager.GetString("UserDetailsView_Saluatation_Dr", resourceCulture);
            }
        }
        
        internal static string UserDetailsView_Saluatation_Miss {
            get {
                return ResourceManager.GetString("UserDetailsView_Saluatation_Miss", resourceCulture);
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
        
        internal static string UserDetailsView_Title {
            get {
                return ResourceManager.GetString("UserDetailsView_Title", resourceCulture);
            }
        }
        
        internal static string Validation_InvalidUrl {
            get {
                return ResourceManager.GetString("Validation_InvalidUrl", resourceCulture);
            }
        }
        
        internal static string Validation_Required {
            get {
                return ResourceManager.GetString("Validation_Required", resourceCulture);
            }
        }
        
        internal static string VerifyCodeView_CodeSentMessage {
            get {
                return ResourceManager.GetString("VerifyCodeView_CodeSentMessage", resourceCulture);
            }
        }
        
        internal static string VerifyCodeView_CodeSentTitle {
            get {
                return ResourceManager.GetString("VerifyCodeView_CodeSentTitle", resourceCulture);
            }
        }
        
        internal static string VerifyCodeView_CodeSentViaTextMessage {
            get {
                return ResourceManager.GetString("VerifyCodeView_CodeSentViaTextMessage", resourceCulture);
            }
        }
        
        internal static string VerifyCodeView_ErrorMessage {
            get {
                return ResourceManager.GetString("VerifyCodeView_ErrorMessage", resourceCulture);
            }
        }
        
        internal static string VerifyCodeView_NoAccountMessage {
            get {
                return ResourceManager.GetString("VerifyCodeView_NoAccountMessage", resourceCulture);
            }
        }
        
        internal static string VerifyCodeView_NoAccountTitle {
            get {
                return ResourceManager.GetString("VerifyCodeView_NoAccountTitle", resourceCulture);
            }
        }
        
        internal static string VerifyCodeView_NoConnectionMessage {
            get {
                return ResourceManager.GetString("VerifyCodeView_NoConnectionMessage", resourceCulture);
            }
        }
        
        internal static string VerifyCodeView_NoConnectionTitle {
            get {
                return ResourceManager.GetString("VerifyCodeView_NoConnectionTitle", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsAdminView_ConfirmChanges {
            get {
                return ResourceManager.GetString("ViewGroupAsAdminView_ConfirmChanges", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsAdminView_InfoAlert {
            get {
                return ResourceManager.GetString("ViewGroupAsAdminView_InfoAlert", resourceCulture);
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
        
        internal static string ViewGroupAsAdminView_ToggleAdminError_Description {
            get {
                return ResourceManager.GetString("ViewGroupAsAdminView_ToggleAdminError_Description", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsAdminView_ToggleAdminError_Title {
            get {
                return ResourceManager.GetString("ViewGroupAsAdminView_ToggleAdminError_Title", resourceCulture);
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
        
        internal static string ViewGroupAsMemberView_CancelSubscription {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_CancelSubscription", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_CancelTrial {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_CancelTrial", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_InvalidContact_Message {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_InvalidContact_Message", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_InvalidContact_Title {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_InvalidContact_Title", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_InviteAnotherPerson {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_InviteAnotherPerson", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_InviteError_Message {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_InviteError_Message", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_InviteError_Title {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_InviteError_Title", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_LeaveGroup {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_LeaveGroup_CancelSubscriptionMessage {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_CancelSubscriptionMessage", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_LeaveGroup_CancelSubscriptionTitle {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_CancelSubscriptionTitle", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_LeaveGroup_ConfirmMessage {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_ConfirmMessage", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_LeaveGroup_ConfirmTitle {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_ConfirmTitle", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_LeaveGroup_EndSubscriptionMessage {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_EndSubscriptionMessage", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_LeaveGroup_EndSubscriptionTitle {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_EndSubscriptionTitle", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_LeaveGroup_ErrorMessage {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_ErrorMessage", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_LeavePaidGroup_ConfirmMessage {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeavePaidGroup_ConfirmMessage", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_LeavePaidGroup_ConfirmTitle {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeavePaidGroup_ConfirmTitle", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_LeavePaidGroup_EndSubscriptionMessage {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeavePaidGroup_EndSubscriptionMessage", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsMemberView_LeavePaidGroup_EndSubscriptionTitle {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeavePaidGroup_EndSubscriptionTitle", resourceCulture);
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
        
        internal static string ViewGroupAsNonMemberView_CreatedFormat {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_CreatedFormat", resourceCulture);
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
        
        internal static string ViewGroupAsNonMemberView_JoinConfirmation_Message_Subscription {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinConfirmation_Message_Subscription", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsNonMemberView_JoinConfirmation_Title {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinConfirmation_Title", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsNonMemberView_JoinError_InvalidCoupon_Message {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinError_InvalidCoupon_Message", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsNonMemberView_JoinError_InvalidCoupon_Title {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinError_InvalidCoupon_Title", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsNonMemberView_JoinError_Message {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinError_Message", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsNonMemberView_JoinError_Title {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinError_Title", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsNonMemberView_JoinGroup {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinGroup", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsNonMemberView_JoinSetupPayment_Message {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinSetupPayment_Message", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsNonMemberView_JoinSetupPayment_Title {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinSetupPayment_Title", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsNonMemberView_PrivateGroup {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_PrivateGroup", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsNonMemberView_PublicGroup {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_PublicGroup", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsNonMemberView_SpectatorGroup {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_SpectatorGroup", resourceCulture);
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
        
        internal static string ViewGroupAsNonMemberView_ViewMentorTerms {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_ViewMentorTerms", resourceCulture);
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
        
        internal static string ViewProfileView_ActivityLabel {
            get {
                return ResourceManager.GetString("ViewProfileView_ActivityLabel", resourceCulture);
            }
        }
        
        internal static string ViewProfileView_BioLabel {
            get {
                return ResourceManager.GetString("ViewProfileView_BioLabel", resourceCulture);
            }
        }
        
        internal static string ViewProfileView_Error_Follow {
            get {
                return ResourceManager.GetString("ViewProfileView_Error_Follow", resourceCulture);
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
        
        internal static string ViewProfileView_FollowModal_Follow {
            get {
                return ResourceManager.GetString("ViewProfileView_FollowModal_Follow", resourceCulture);
            }
        }
        
        internal static string ViewProfileView_FollowModal_Message {
            get {
                return ResourceManager.GetString("ViewProfileView_FollowModal_Message", resourceCulture);
            }
        }
        
        internal static string ViewProfileView_FollowModal_Title {
            get {
                return ResourceManager.GetString("ViewProfileView_FollowModal_Title", resourceCulture);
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
        
        internal static string WalletTopUpSuccessAlert_Message {
            get {
                return ResourceManager.GetString("WalletTopUpSuccessAlert_Message", resourceCulture);
            }
        }
        
        internal static string WalletTopUpSuccessAlert_Ok {
            get {
                return ResourceManager.GetString("WalletTopUpSuccessAlert_Ok", resourceCulture);
            }
        }
        
        internal static string WalletTopUpSuccessAlert_Title {
            get {
                return ResourceManager.GetString("WalletTopUpSuccessAlert_Title", resourceCulture);
            }
        }
        
        internal static string WeekProfileView_Title {
            get {
                return ResourceManager.GetString("WeekProfileView_Title", resourceCulture);
            }
        }
        
        internal static string WelcomeBackView_Announcement {
            get {
                return ResourceManager.GetString("WelcomeBackView_Announcement", resourceCulture);
            }
        }
        
        internal static string WelcomeBackView_Announcement1 {
            get {
                return ResourceManager.GetString("WelcomeBackView_Announcement1", resourceCulture);
            }
        }
        
        internal static string WelcomeBackView_Announcement2 {
            get {
                return ResourceManager.GetString("WelcomeBackView_Announcement2", resourceCulture);
            }
        }
        
        internal static string WelcomeBackView_Announcement3 {
            get {
                return ResourceManager.GetString("WelcomeBackView_Announcement3", resourceCulture);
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
        
        internal static string WelcomeView_AlreadyHaveAccount {
            get {
                return ResourceManager.GetString("WelcomeView_AlreadyHaveAccount", resourceCulture);
            }
        }
        
        internal static string WelcomeView_CreateAccountLabel {
            get {
                return ResourceManager.GetString("WelcomeView_CreateAccountLabel", resourceCulture);
            }
        }
        
        internal static string WelcomeView_DemoAccount {
            get {
                return ResourceManager.GetString("WelcomeView_DemoAccount", resourceCulture);
            }
        }
        
        internal static string WelcomeView_HaveMentorCode {
            get {
                return ResourceManager.GetString("WelcomeView_HaveMentorCode", resourceCulture);
            }
        }
        
        internal static string WelcomeView_LinkAccount {
            get {
                return ResourceManager.GetString("WelcomeView_LinkAccount", resourceCulture);
            }
        }
        
        internal static string WelcomeView_Regulation {
            get {
                return ResourceManager.GetString("WelcomeView_Regulation", resourceCulture);
            }
        }
        
        internal static string WelcomeView_SubTitle {
            get {
                return ResourceManager.GetString("WelcomeView_SubTitle", resourceCulture);
            }
        }
        
        internal static string WhiteLabel_Name {
            get {
                return ResourceManager.GetString("WhiteLabel_Name", resourceCulture);
            }
        }
        
        internal static string YearProfileView_Title {
            get {
                return ResourceManager.GetString("YearProfileView_Title", resourceCulture);
            }
        }
    }
}
