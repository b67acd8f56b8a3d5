namespace Obberio.UI.Core.Resx {
    public partial class Resources_pl {

        public static string ViewGroupAsNonMemberView_JoinError_InvalidCoupon_Message {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinError_InvalidCoupon_Message", resourceCulture);
            }
        }
        
        public static string ViewGroupAsNonMemberView_JoinError_InvalidCoupon_Title {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinError_InvalidCoupon_Title", resourceCulture);
            }
        }
        
        public static string ViewGroupAsNonMemberView_JoinError_Message {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinError_Message", resourceCulture);
            }
        }
        
        public static string ViewGroupAsNonMemberView_JoinError_Title {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinError_Title", resourceCulture);
            }
        }
        
        public static string ViewGroupAsNonMemberView_JoinGroup {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinGroup", resourceCulture);
            }
        }
        
        public static string ViewGroupAsNonMemberView_JoinSetupPayment_Message {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinSetupPayment_Message", resourceCulture);
            }
        }
        
        public static string ViewGroupAsNonMemberView_JoinSetupPayment_Title {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinSetupPayment_Title", resourceCulture);
            }
        }
        
        public static string ViewGroupAsNonMemberView_PrivateGroup {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_PrivateGroup", resourceCulture);
            }
        }
        
        public static string ViewGroupAsNonMemberView_PublicGroup {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_PublicGroup", resourceCulture);
            }
        }
        
        public static string ViewGroupAsNonMemberView_SpectatorGroup {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_SpectatorGroup", resourceCulture);
            }
        }
        
        public static string ViewGroupAsNonMemberView_TopMembersHeaderFormat {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_TopMembersHeaderFormat", resourceCulture);
            }
        }
        
        public static string ViewGroupAsNonMemberView_ViewAllMembersFormat {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_ViewAllMembersFormat", resourceCulture);
            }
        }
        
        public static string ViewGroupAsNonMemberView_ViewMentorTerms {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_ViewMentorTerms", resourceCulture);
            }
        }
        
        public static string ViewProfileGroupsView_NoGroupsFormatString {
            get {
                return ResourceManager.GetString("ViewProfileGroupsView_NoGroupsFormatString", resourceCulture);
            }
        }
        
        public static string ViewProfileGroupsView_TitleFormatString {
            get {
                return ResourceManager.GetString("ViewProfileGroupsView_TitleFormatString", resourceCulture);
            }
        }
        
        public static string ViewProfileTradesView_NoTradesFormatString {
            get {
                return ResourceManager.GetString("ViewProfileTradesView_NoTradesFormatString", resourceCulture);
            }
        }
        
        public static string ViewProfileTradesView_TitleFormatString {
            get {
                return ResourceManager.GetString("ViewProfileTradesView_TitleFormatString", resourceCulture);
            }
        }
        
        public static string ViewProfileView_ActivityLabel {
            get {
                return ResourceManager.GetString("ViewProfileView_ActivityLabel", resourceCulture);
            }
        }

        public static string ViewProfileView_BioLabel {
            get {
                return ResourceManager.GetString("ViewProfileView_BioLabel", resourceCulture);
            }
        }

        public static string ViewProfileView_Error_Follow {
            get {
                return ResourceManager.GetString("ViewProfileView_Error_Follow", resourceCulture);
            }
        }
        
        public static string ViewProfileView_Error_Follow_NotAllowed {
            get {
                return ResourceManager.GetString("ViewProfileView_Error_Follow_NotAllowed", resourceCulture);
            }
        }
        
        public static string ViewProfileView_Error_Unfollow {
            get {
                return ResourceManager.GetString("ViewProfileView_Error_Unfollow", resourceCulture);
            }
        }
        
        public static string ViewProfileView_FollowModal_Follow {
            get {
                return ResourceManager.GetString("ViewProfileView_FollowModal_Follow", resourceCulture);
            }
        }
        
        public static string ViewProfileView_FollowModal_Message {
            get {
                return ResourceManager.GetString("ViewProfileView_FollowModal_Message", resourceCulture);
            }
        }
        
        public static string ViewProfileView_FollowModal_Title {
            get {
                return ResourceManager.GetString("ViewProfileView_FollowModal_Title", resourceCulture);
            }
        }
        
        public static string ViewProfileView_GroupsLabel {
            get {
                return ResourceManager.GetString("ViewProfileView_GroupsLabel", resourceCulture);
            }
        }
        
        public static string ViewProfileView_LinkedInLabel {
            get {
                return ResourceManager.GetString("ViewProfileView_LinkedInLabel", resourceCulture);
            }
        }

        public static string ViewProfileView_LocationLabel {
            get {
                return ResourceManager.GetString("ViewProfileView_LocationLabel", resourceCulture);
            }
        }
        
        public static string ViewProfileView_TradesLabel {
            get {
                return ResourceManager.GetString("ViewProfileView_TradesLabel", resourceCulture);
            }
        }
        
        public static string ViewProfileView_ViewButton {
            get {
                return ResourceManager.GetString("ViewProfileView_ViewButton", resourceCulture);
            }
        }

        public static string ViewProfileView_ViewButton_Disabled {
            get {
                return ResourceManager.GetString("ViewProfileView_ViewButton_Disabled", resourceCulture);
            }
        }
        
        public static string ViewProfileView_WebsiteLabel {
            get {
                return ResourceManager.GetString("ViewProfileView_WebsiteLabel", resourceCulture);
            }
        }
        
        public static string WalletTopUpSuccessAlert_Message {
            get {
                return ResourceManager.GetString("WalletTopUpSuccessAlert_Message", resourceCulture);
            }
        }
        
        public static string WalletTopUpSuccessAlert_Ok {
            get {
                return ResourceManager.GetString("WalletTopUpSuccessAlert_Ok", resourceCulture);
            }
        }
        
        public static string WalletTopUpSuccessAlert_Title {
            get {
                return ResourceManager.GetString("WalletTopUpSuccessAlert_Title", resourceCulture);
            }
        }
        
        public static string WeekProfileView_Title {
            get {
                return ResourceManager.GetString("WeekProfileView_Title", resourceCulture);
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
        
        public static string WelcomeView_AlreadyHaveAccount {
            get {
                return ResourceManager.GetString("WelcomeView_AlreadyHaveAccount", resourceCulture);
            }
        }
        
        public static string WelcomeView_CreateAccountLabel {
            get {
                return ResourceManager.GetString("WelcomeView_CreateAccountLabel", resourceCulture);
            }
        }
        
        public static string WelcomeView_DemoAccount {
            get {
                return ResourceManager.GetString("WelcomeView_DemoAccount", resourceCulture);
            }
        }
        
        public static string WelcomeView_HaveMentorCode {
            get {
                return ResourceManager.GetString("WelcomeView_HaveMentorCode", resourceCulture);
            }
        }
        
        public static string WelcomeView_LinkAccount {
            get {
                return ResourceManager.GetString("WelcomeView_LinkAccount", resourceCulture);
            }
        }
        
        public static string WelcomeView_Regulation {
            get {
                return ResourceManager.GetString("WelcomeView_Regulation", resourceCulture);
            }
        }
        
        public static string WelcomeView_SubTitle {
            get {
                return ResourceManager.GetString("WelcomeView_SubTitle", resourceCulture);
            }
        }
        
        public static string WelcomeView_Title {
            get {
                return ResourceManager.GetString("WelcomeView_Title", resourceCulture);
            }
        }
        
        public static string WhiteLabel_Name {
            get {
                return ResourceManager.GetString("WhiteLabel_Name", resourceCulture);
            }
        }
        
        public static string YearProfileView_Title {
            get {
                return ResourceManager.GetString("YearProfileView_Title", resourceCulture);
            }
        }
    }
}
