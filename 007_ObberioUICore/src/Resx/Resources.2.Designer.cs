namespace Obberio.UI.Core.Resx {
    public partial class Resources {

        public static string UniversalTrade_CancelText {
            get {
                return ResourceManager.GetString("UniversalTrade_CancelText", resourceCulture);
            }
        }
        public static string UniversalTrade_CloseText {
            get {
                return ResourceManager.GetString("UniversalTrade_CloseText", resourceCulture);
            }
        }
        public static string UniversalTrade_CopiedCountText {
            get {
                return ResourceManager.GetString("UniversalTrade_CopiedCountText", resourceCulture);
            }
        }
        
        public static string UniversalTrade_MarketSearchError_Title {
            get {
                return ResourceManager.GetString("UniversalTrade_MarketSearchError_Title", resourceCulture);
            }
        }

        public static string UniversalTrade_MarketSearchError_Message {
            get {
                return ResourceManager.GetString("UniversalTrade_MarketSearchError_Message", resourceCulture);
            }
        }

        public static string CopyMarketSuggestionsView_Title {
            get {
                return ResourceManager.GetString("CopyMarketSuggestionsView_Title", resourceCulture);
            }
        }
        
        public static string CopyMarketSuggestionsView_SearchQueryFormatString {
            get {
                return ResourceManager.GetString("CopyMarketSuggestionsView_SearchQueryFormatString", resourceCulture);
            }
        }

        public static string CopyMarketSuggestionsView_Instruction {
            get {
                return ResourceManager.GetString("CopyMarketSuggestionsView_Instruction", resourceCulture);
            }
        }

        public static string SettingsView_AccountInformationButton {
            get {
                return ResourceManager.GetString("SettingsView_AccountInformationButton", resourceCulture);
            }
        }

        public static string SettingsView_RestrictedModeButton {
            get {
                return ResourceManager.GetString("SettingsView_RestrictedModeButton", resourceCulture);
            }
        }

        public static string SettingsView_Title {
            get {
                return ResourceManager.GetString("SettingsView_Title", resourceCulture);
            }
        }

        public static string TradeListView_NoTrades {
            get {
                return ResourceManager.GetString("TradeListView_NoTrades", resourceCulture);
            }
        }

        public static string Copy_Text_Info {
            get {
                return ResourceManager.GetString("Copy_Text_Info", resourceCulture);
            }
        }

        public static string Copy_Text {
            get {
                return ResourceManager.GetString("Copy_Text", resourceCulture);
            }
        }

        public static string EditCopy_Text {
            get {
                return ResourceManager.GetString("EditCopy_Text", resourceCulture);
            }
        }

        public static string Confirm_EditCopy_Text {
            get {
                return ResourceManager.GetString("Confirm_EditCopy_Text", resourceCulture);
            }
        }

        public static string Uncopy_Text {
            get {
                return ResourceManager.GetString("Uncopy_Text", resourceCulture);
            }
        }
        public static string AutoCopyView_Description {
            get {
                return ResourceManager.GetString("AutoCopyView_Description", resourceCulture);
            }
        }
        public static string Uncopy_Confirmation_Title {
            get {
                return ResourceManager.GetString("Uncopy_Confirmation_Title", resourceCulture);
            }
        }
        public static string EditCopy_Confirmation_Text {
            get {
                return ResourceManager.GetString("EditCopy_Confirmation_Text", resourceCulture);
            }
        }
        public static string Uncopy_Confirmation_Text {
            get {
                return ResourceManager.GetString("Uncopy_Confirmation_Text", resourceCulture);
            }
        }
        public static string Edit_Copy_Success_Title {
            get {
                return ResourceManager.GetString("Edit_Copy_Success_Title", resourceCulture);
            }
        }
        public static string Edit_Copy_Success {
            get {
                return ResourceManager.GetString("Edit_Copy_Success", resourceCulture);
            }
        }
        public static string Uncopy_Success_Title {
            get {
                return ResourceManager.GetString("Uncopy_Success_Title", resourceCulture);
            }
        }
        public static string Uncopy_Success {
            get {
                return ResourceManager.GetString("Uncopy_Success", resourceCulture);
            }
        }
        public static string AutoCopy_Description {
            get {
                return ResourceManager.GetString("AutoCopy_Description", resourceCulture);
            }
        }
        
        public static string AutoCopyView_RiskType {
            get {
                return ResourceManager.GetString("AutoCopyView_RiskType", resourceCulture);
            }
        }

        public static string AutoCopyView_RiskType_PercentageRiskPerTradeByEquity {
            get {
                return ResourceManager.GetString("AutoCopyView_RiskType_PercentageRiskPerTradeByEquity", resourceCulture);
            }
        }

        public static string AutoCopyView_MoneyManagementType {
            get {
                return ResourceManager.GetString("AutoCopyView_MoneyManagementType", resourceCulture);
            }
        }
        public static string AutoCopyView_CopyOpenTrades
        {
            get
            {
                return ResourceManager.GetString("AutoCopyView_CopyOpenTrades", resourceCulture);
            }
        }
        public static string AutoCopyView_RiskValue
        {
            get
            {
                return ResourceManager.GetString("AutoCopyView_RiskValue", resourceCulture);
            }
        }
        public static string AutoCopyView_Amount_To_Mirror {
            get {
                return ResourceManager.GetString("AutoCopyView_Amount_To_Mirror", resourceCulture);
            }
        }

        public static string AutoCopyView_Application_Progress {
            get {
                return ResourceManager.GetString("AutoCopyView_Application_Progress", resourceCulture);
            }
        }
        public static string AutoCopyView_Application_Processing {
            get {
                return ResourceManager.GetString("AutoCopyView_Application_Processing", resourceCulture);
            }
        }
        public static string AutoCopyView_Application_Active {
            get {
                return ResourceManager.GetString("AutoCopyView_Application_Active", resourceCulture);
            }
        }
        public static string AutoCopyView_RiskValue_Info {
            get {
                return ResourceManager.GetString("AutoCopyView_RiskValue_Info", resourceCulture);
            }
        }

        public static string AutoCopyView_AmountToMirror_Info {
            get {
                return ResourceManager.GetString("AutoCopyView_AmountToMirror_Info", resourceCulture);
            }
        }
        public static string AutoCopyView_Confirmation_Title {
            get {
                return ResourceManager.GetString("AutoCopyView_Confirmation_Title", resourceCulture);
            }
        }
        public static string AutoCopyView_Confirmation {
            get {
                return ResourceManager.GetString("AutoCopyView_Confirmation", resourceCulture);
            }
        }
        public static string AutoCopyView_Success {
            get {
                return ResourceManager.GetString("AutoCopyView_Success", resourceCulture);
            }
        }
        
        public static string AutoCopyView_Success_Text {
            get {
                return ResourceManager.GetString("AutoCopyView_Success_Text", resourceCulture);
            }
        }

        public static string AutoCopyViewModel_Success_Maxdrawdown {
            get {
                return ResourceManager.GetString("AutoCopyViewModel_Success_Maxdrawdown", resourceCulture);
            }
        }

        public static string AutoCopyView_Error_Title {
            get {
                return ResourceManager.GetString("AutoCopyView_Error_Title", resourceCulture);
            }
        }
        
        public static string AutoCopyView_Error_Description {
            get {
                return ResourceManager.GetString("AutoCopyView_Error_Description", resourceCulture);
            }
        }
        public static string Uncopy_Error_Description {
            get {
                return ResourceManager.GetString("Uncopy_Error_Description", resourceCulture);
            }
        }

        public static string Copy_Pending_Information_1 {
            get {
                return ResourceManager.GetString("Copy_Pending_Information_1", resourceCulture);
            }
        }

        public static string Copy_Pending_Information_2 {
            get {
                return ResourceManager.GetString("Copy_Pending_Information_2", resourceCulture);
            }
        }

        public static string Copy_Pending_Information_3 {
            get {
                return ResourceManager.GetString("Copy_Pending_Information_3", resourceCulture);
            }
        }

        public static string Copy_Pending_Information_4 {
            get {
                return ResourceManager.GetString("Copy_Pending_Information_4", resourceCulture);
            }
        }

        public static string Copy_Pending_Information_5 {
            get {
                return ResourceManager.GetString("Copy_Pending_Information_5", resourceCulture);
            }
        }
        public static string UnfollowButton_Text {
            get {
                return ResourceManager.GetString("UnfollowButton_Text", resourceCulture);
            }
        }
        public static string UnfollowButton_Text_IsBusy {
            get {
                return ResourceManager.GetString("UnfollowButton_Text_IsBusy", resourceCulture);
            }
        }
        public static string ViewGroupAsAdminView_InfoAlert
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsAdminView_InfoAlert", resourceCulture);
            }
        }

        public static string ViewGroupAsAdminView_ConfirmChanges
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsAdminView_ConfirmChanges", resourceCulture);
            }
        }
        public static string ViewGroupAsAdminView_RemoveMember_MessageFormat
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsAdminView_RemoveMember_MessageFormat", resourceCulture);
            }
        }

        public static string ViewGroupAsAdminView_RemoveMember_Title
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsAdminView_RemoveMember_Title", resourceCulture);
            }
        }

        public static string ViewGroupAsAdminView_SaveFailedErrorMessage
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsAdminView_SaveFailedErrorMessage", resourceCulture);
            }
        }
        public static string ViewGroupAsAdminView_ToggleAdminError_Title
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsAdminView_ToggleAdminError_Title", resourceCulture);
            }
        }

        public static string ViewGroupAsAdminView_ToggleAdminError_Description
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsAdminView_ToggleAdminError_Description", resourceCulture);
            }
        }

        public static string GroupInformation_Free
        {
            get
            {
                return ResourceManager.GetString("GroupInformation_Free", resourceCulture);
            }
        }
        public static string GroupInformation_Cost
        {
            get
            {
                return ResourceManager.GetString("GroupInformation_Cost", resourceCulture);
            }
        }
        public static string ViewGroupAsMemberView_AlreadyInvited_MessageFormat
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsMemberView_AlreadyInvited_MessageFormat", resourceCulture);
            }
        }

        public static string ViewGroupAsMemberView_AlreadyMember_MessageFormat
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsMemberView_AlreadyMember_MessageFormat", resourceCulture);
            }
        }

        public static string ViewGroupAsMemberView_AlreadyMember_Title
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsMemberView_AlreadyMember_Title", resourceCulture);
            }
        }

        public static string ViewGroupAsMemberView_InviteAnotherPerson
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsMemberView_InviteAnotherPerson", resourceCulture);
            }
        }

        public static string ViewGroupAsMemberView_InviteError_Title
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsMemberView_InviteError_Title", resourceCulture);
            }
        }
        public static string ViewGroupAsMemberView_InviteError_Message
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsMemberView_InviteError_Message", resourceCulture);
            }
        }
        public static string ViewGroupAsMemberView_LeaveGroup
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup", resourceCulture);
            }
        }
        public static string ViewGroupAsMemberView_LeaveGroup_ConfirmTitle
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_ConfirmTitle", resourceCulture);
            }
        }

        public static string ViewGroupAsMemberView_LeaveGroup_ConfirmMessage
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_ConfirmMessage", resourceCulture);
            }
        }

        public static string ViewGroupAsMemberView_LeavePaidGroup_ConfirmTitle
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeavePaidGroup_ConfirmTitle", resourceCulture);
            }
        }
        public static string ViewGroupAsMemberView_LeavePaidGroup_ConfirmMessage
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeavePaidGroup_ConfirmMessage", resourceCulture);
            }
        }
        public static string ViewGroupAsMemberView_LeaveGroup_EndSubscriptionTitle
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_EndSubscriptionTitle", resourceCulture);
            }
        }
        public static string ViewGroupAsMemberView_LeaveGroup_EndSubscriptionMessage
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_EndSubscriptionMessage", resourceCulture);
            }
        }
        public static string ViewGroupAsMemberView_LeavePaidGroup_EndSubscriptionTitle
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeavePaidGroup_EndSubscriptionTitle", resourceCulture);
            }
        }
        public static string ViewGroupAsMemberView_LeavePaidGroup_EndSubscriptionMessage
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeavePaidGroup_EndSubscriptionMessage", resourceCulture);
            }
        }
        
        public static string ViewGroupAsMemberView_LeaveGroup_CancelSubscriptionTitle
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_CancelSubscriptionTitle", resourceCulture);
            }
        }
        
        public static string ViewGroupAsMemberView_LeaveGroup_CancelSubscriptionMessage
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_CancelSubscriptionMessage", resourceCulture);
            }
        }
        public static string ViewGroupAsMemberView_LeaveGroup_ErrorMessage
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_ErrorMessage", resourceCulture);
            }
        }
        public static string ViewGroupAsMemberView_SendInvites
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsMemberView_SendInvites", resourceCulture);
            }
        }
        public static string ViewGroupAsMemberView_SendInvitesHeader
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsMemberView_SendInvitesHeader", resourceCulture);
            }
        }
        public static string ViewGroupAsMemberView_CancelTrial
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsMemberView_CancelTrial", resourceCulture);
            }
        }
        public static string ViewGroupAsMemberView_CancelSubscription
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsMemberView_CancelSubscription", resourceCulture);
            }
        }

        public static string ViewGroupAsMemberView_InvalidContact_Title
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsMemberView_InvalidContact_Title", resourceCulture);
            }
        }

        public static string ViewGroupAsMemberView_InvalidContact_Message
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsMemberView_InvalidContact_Message", resourceCulture);
            }
        }
        public static string ViewGroupAsNonMemberView_CreatedFormat
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_CreatedFormat", resourceCulture);
            }
        }

        public static string ViewGroupAsNonMemberView_JoinConfirmation_Title
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinConfirmation_Title", resourceCulture);
            }
        }
        public static string JoinAtPriceFormatted
        {
            get {
                return ResourceManager.GetString("JoinAtPriceFormatted", resourceCulture);
            }
        }

        public static string JoinForFree
        {
            get {
                return ResourceManager.GetString("JoinForFree", resourceCulture);
            }
        }

        public static string SubscriptionCost
        {
            get {
                return ResourceManager.GetString("SubscriptionCost", resourceCulture);
            }
        }

        public static string ViewGroupAsNonMemberView_JoinConfirmation_Message_Subscription
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinConfirmation_Message_Subscription", resourceCulture);
            }
        }
        public static string ViewGroupAsNonMemberView_JoinError_Title
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinError_Title", resourceCulture);
            }
        }
        public static string ViewGroupAsNonMemberView_JoinSetupPayment_Title
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinSetupPayment_Title", resourceCulture);
            }
        }
        
        public static string ViewGroupAsNonMemberView_JoinError_InvalidCoupon_Title {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinError_InvalidCoupon_Title", resourceCulture);
            }
        }
        
        public static string ViewGroupAsNonMemberView_JoinError_InvalidCoupon_Message {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinError_InvalidCoupon_Message", resourceCulture);
            }
        }
        
        public static string ViewGroupAsNonMemberView_JoinSetupPayment_Message {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinSetupPayment_Message", resourceCulture);
            }
        }
        
        public static string ProfileView_CopySetupPayment_Message {
            get {
                return ResourceManager.GetString("ProfileView_CopySetupPayment_Message", resourceCulture);
            }
        }

        public static string ProfileViewModel_MustCopyToFollow_Title
        {
            get
            {
                return ResourceManager.GetString("ProfileViewModel_MustCopyToFollow_Title", resourceCulture);
            }
        }
        
        public static string ProfileViewModel_MustCopyToFollow_Body
        {
            get
            {
                return ResourceManager.GetString("ProfileViewModel_MustCopyToFollow_Body", resourceCulture);
            }
        }

        public static string CreateAutoCopyView_PerformanceFee {
            get {
                return ResourceManager.GetString("CreateAutoCopyView_PerformanceFee", resourceCulture);
            }
        }

        public static string CreateAutoCopyView_SubscriptionFee {
            get {
                return ResourceManager.GetString("CreateAutoCopyView_SubscriptionFee", resourceCulture);
            }
        }

        public static string CreateAutoCopyView_PlanAmount_Monthly {
            get {
                return ResourceManager.GetString("CreateAutoCopyView_PlanAmount_Monthly", resourceCulture);
            }
        }

        public static string CreateAutoCopyView_PlanAmount_Annually {
            get {
                return ResourceManager.GetString("CreateAutoCopyView_PlanAmount_Annually", resourceCulture);
            }
        }

        public static string ProfileViewModel_Copy_Title {
            get {
                return ResourceManager.GetString("ProfileViewModel_Copy_Title", resourceCulture);
            }
        }

        public static string ViewGroupAsNonMemberView_JoinError_Message
        {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinError_Message", resourceCulture);
            }
        }

        public static string ViewGroupAsNonMemberView_JoinGroup
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinGroup", resourceCulture);
            }
        }

        public static string ViewGroupAsNonMemberView_GroupInfo_Title
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_GroupInfo_Title", resourceCulture);
            }
        }

        public static string ViewGroupAsNonMemberView_GroupType
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_GroupType", resourceCulture);
            }
        }
        
        public static string ViewGroupAsNonMemberView_GroupTypeCapitals
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_GroupTypeCapitals", resourceCulture);
            }
        }

        public static string ViewGroupAsNonMemberView_PublicGroup
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_PublicGroup", resourceCulture);
            }
        }

        public static string ViewGroupAsNonMemberView_PrivateGroup
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_PrivateGroup", resourceCulture);
            }
        }

        public static string ViewGroupAsNonMemberView_SpectatorGroup
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_SpectatorGroup", resourceCulture);
            }
        }

        public static string ViewGroupAsNonMemberView_Coupon
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_Coupon", resourceCulture);
            }
        }

        public static string ViewGroupAsNonMemberView_Coupon_Placeholder
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_Coupon_Placeholder", resourceCulture);
            }
        }

        public static string ViewGroupAsNonMemberView_ViewMentorTerms
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_ViewMentorTerms", resourceCulture);
            }
        }

        public static string ViewGroupAsNonMemberView_TopMembersHeaderFormat
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_TopMembersHeaderFormat", resourceCulture);
            }
        }

        public static string ViewGroupAsNonMemberView_ViewAllMembersFormat
        {
            get
            {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_ViewAllMembersFormat", resourceCulture);
            }
        }
        
        public static string ShareGroupCommand_ShareTitle
        {
            get {
                return ResourceManager.GetString("ShareGroupCommand_ShareTitle", resourceCulture);
            }
        }

        public static string ShareGroupCommand_ShareChooserTitle
        {
            get {
                return ResourceManager.GetString("ShareGroupCommand_ShareChooserTitle", resourceCulture);
            }
        }

        public static string ShareGroupCommand_ShareDescriptionFormatString
        {
            get {
                return ResourceManager.GetString("ShareGroupCommand_ShareDescriptionFormatString", resourceCulture);
            }
        }
        
        public static string ShareTradeCommand_ShareTitle
        {
            get {
                return ResourceManager.GetString("ShareTradeCommand_ShareTitle", resourceCulture);
            }
        }

        public static string ShareTradeCommand_ShareChooserTitle
        {
            get {
                return ResourceManager.GetString("ShareTradeCommand_ShareChooserTitle", resourceCulture);
            }
        }

        public static string ShareTradeCommand_ShareDescriptionFormatString
        {
            get {
                return ResourceManager.GetString("ShareTradeCommand_ShareDescriptionFormatString", resourceCulture);
            }
        }

        public static string ViewProfileGroupsView_NoGroupsFormatString
        {
            get
            {
                return ResourceManager.GetString("ViewProfileGroupsView_NoGroupsFormatString", resourceCulture);
            }
        }

        public static string ViewProfileGroupsView_TitleFormatString
        {
            get
            {
                return ResourceManager.GetString("ViewProfileGroupsView_TitleFormatString", resourceCulture);
            }
        }

        public static string ViewProfileTradesView_NoTradesFormatString
        {
            get
            {
                return ResourceManager.GetString("ViewProfileTradesView_NoTradesFormatString", resourceCulture);
            }
        }
        
        public static string ViewProfileTradesView_TitleFormatString
        {
            get
            {
                return ResourceManager.GetString("ViewProfileTradesView_TitleFormatString", resourceCulture);
            }
        }

        public static string ViewProfileView_BioLabel
        {
            get
            {
                return ResourceManager.GetString("ViewProfileView_BioLabel", resourceCulture);
            }
        }
        public static string NotFoundView_BackButton
        {
            get
            {
                return ResourceManager.GetString("NotFoundView_BackButton", resourceCulture);
            }
        }

        public static string NotFoundView_Error_1
        {
            get
            {
                return ResourceManager.GetString("NotFoundView_Error_1", resourceCulture);
            }
        }
        public static string NotFoundView_Error_2
        {
            get
            {
                return ResourceManager.GetString("NotFoundView_Error_2", resourceCulture);
            }
        }

        public static string DayProfileView_Title
        {
            get
            {
                return ResourceManager.GetString("DayProfileView_Title", resourceCulture);
            }
        }
        public static string WeekProfileView_Title
        {
            get
            {
                return ResourceManager.GetString("WeekProfileView_Title", resourceCulture);
            }
        }
        
        public static string MonthProfileView_Title
        {
            get
            {
                return ResourceManager.GetString("MonthProfileView_Title", resourceCulture);
            }
        }
        public static string YearProfileView_Title
        {
            get
            {
                return ResourceManager.GetString("YearProfileView_Title", resourceCulture);
            }
        }

        public static string ViewProfileView_Error_Follow
        {
            get
            {
                return ResourceManager.GetString("ViewProfileView_Error_Follow", resourceCulture);
            }
        }

        public static string Follow_NotAllowed_Title
        {
            get
            {
                return ResourceManager.GetString("Follow_NotAllowed_Title", resourceCulture);
            }
        }

        public static string ViewProfileView_Error_Follow_NotAllowed
        {
            get
            {
                return ResourceManager.GetString("ViewProfileView_Error_Follow_NotAllowed", resourceCulture);
            }
        }

        public static string ViewProfileView_Error_Unfollow
        {
            get
            {
                return ResourceManager.GetString("ViewProfileView_Error_Unfollow", resourceCulture);
            }
        }
        public static string ViewProfileView_GroupsLabel
        {
            get
            {
                return ResourceManager.GetString("ViewProfileView_GroupsLabel", resourceCulture);
            }
        }
        public static string ViewProfileView_LinkedInLabel
        {
            get
            {
                return ResourceManager.GetString("ViewProfileView_LinkedInLabel", resourceCulture);
            }
        }
        public static string ViewProfileView_LocationLabel
        {
            get
            {
                return ResourceManager.GetString("ViewProfileView_LocationLabel", resourceCulture);
            }
        }
        public static string ViewProfileView_TradesLabel
        {
            get
            {
                return ResourceManager.GetString("ViewProfileView_TradesLabel", resourceCulture);
            }
        }
        public static string ViewProfileView_ViewButton
        {
            get
            {
                return ResourceManager.GetString("ViewProfileView_ViewButton", resourceCulture);
            }
        }

        public static string ViewProfileView_ViewButton_Disabled {
            get {
                return ResourceManager.GetString("ViewProfileView_ViewButton_Disabled", resourceCulture);
            }
        }
        
        public static string ViewProfileView_WebsiteLabel
        {
            get
            {
                return ResourceManager.GetString("ViewProfileView_WebsiteLabel", resourceCulture);
            }
        }
        
        public static string ShareProfileCommand_ShareTitle
        {
            get {
                return ResourceManager.GetString("ShareProfileCommand_ShareTitle", resourceCulture);
            }
        }

        public static string ShareProfileCommand_ShareChooserTitle
        {
            get {
                return ResourceManager.GetString("ShareProfileCommand_ShareChooserTitle", resourceCulture);
            }
        }

        public static string ShareProfileCommand_ShareDescriptionFormatString
        {
            get {
                return ResourceManager.GetString("ShareProfileCommand_ShareDescriptionFormatString", resourceCulture);
            }
        }
        
        public static string More_Text
        {
            get
            {
                return ResourceManager.GetString("More_Text", resourceCulture);
            }
        }

        public static string TraderPositionsView_OpenPositions {
            get {
                return ResourceManager.GetString("TraderPositionsView_OpenPositions", resourceCulture);
            }
        }
        
        public static string TraderPositionsView_Unrealised {
            get {
                return ResourceManager.GetString("TraderPositionsView_Unrealised", resourceCulture);
            }
        }
        
        public static string TraderPositionsView_ClosedPositions {
            get {
                return ResourceManager.GetString("TraderPositionsView_ClosedPositions", resourceCulture);
            }
        }
        
        public static string TraderPositionsView_Realised {
            get {
                return ResourceManager.GetString("TraderPositionsView_Realised", resourceCulture);
            }
        }

        public static string NavigationBar_ProfitLoss
        {
            get {
                return ResourceManager.GetString("NavigationBar_ProfitLoss", resourceCulture);
            }
        }
        
        public static string NavigationBar_AvailableMargin
        {
            get {
                return ResourceManager.GetString("NavigationBar_AvailableMargin", resourceCulture);
            }
        }
        
        public static string NavigationBar_Balance
        {
            get {
                return ResourceManager.GetString("NavigationBar_Balance", resourceCulture);
            }
        }
        
        public static string NavigationBar_Funds
        {
            get {
                return ResourceManager.GetString("NavigationBar_Funds", resourceCulture);
            }
        }
        
        public static string NavigationBar_Subtitle_Known
        {
            get {
                return ResourceManager.GetString("NavigationBar_Subtitle_Known", resourceCulture);
            }
        }
        
        public static string NavigationBar_Subtitle_Unknown
        {
            get {
                return ResourceManager.GetString("NavigationBar_Subtitle_Unknown", resourceCulture);
            }
        }
        public static string Notification_NewMessage
        {
            get {
                return ResourceManager.GetString("Notification_NewMessage", resourceCulture);
            }
        }

        public static string Notification_NewMessages
        {
            get {
                return ResourceManager.GetString("Notification_NewMessages", resourceCulture);
            }
        }

        public static string Notification_LatestMessage
        {
            get {
                return ResourceManager.GetString("Notification_LatestMessage", resourceCulture);
            }
        }
        public static string AvailableFundsView_EquityDescription
        {
            get {
                return ResourceManager.GetString("AvailableFundsView_EquityDescription", resourceCulture);
            }
        }

        public static string AvailableFundsView_BalanceDescription {
            get {
                return ResourceManager.GetString("AvailableFundsView_BalanceDescription", resourceCulture);
            }
        }

        public static string AvailableFundsView_ProfitDescription
        {
            get {
                return ResourceManager.GetString("AvailableFundsView_ProfitDescription", resourceCulture);
            }
        }
        public static string AvailableFundsView_AvailableMarginDescription
        {
            get {
                return ResourceManager.GetString("AvailableFundsView_AvailableMarginDescription", resourceCulture);
            }
        }

        public static string AvailableFundsView_NegativeMarginDescription {
            get {
                return ResourceManager.GetString("AvailableFundsView_NegativeMarginDescription", resourceCulture);
            }
        }

        public static string AvailableFundsView_UsedMarginDescription
        {
            get {
                return ResourceManager.GetString("AvailableFundsView_UsedMarginDescription", resourceCulture);
            }
        }
        public static string AggregatePositionItemView_NetStake
        {
            get
            {
                return ResourceManager.GetString("AggregatePositionItemView_NetStake", resourceCulture);
            }
        }
        
        public static string AggregatePositionItemView_AverageEntry {
            get {
                return ResourceManager.GetString("AggregatePositionItemView_AverageEntry", resourceCulture);
            }
        }
        
        public static string AggregatePositionItemView_BuyLivePrice {
            get {
                return ResourceManager.GetString("AggregatePositionItemView_BuyLivePrice", resourceCulture);
            }
        }
        
        public static string AggregatePositionItemView_SellLivePrice {
            get {
                return ResourceManager.GetString("AggregatePositionItemView_SellLivePrice", resourceCulture);
            }
        }
        
        public static string AggregatePositionItemView_MidLivePrice {
            get {
                return ResourceManager.GetString("AggregatePositionItemView_MidLivePrice", resourceCulture);
            }
        }
        
        public static string AggregatePositionItemView_AverageStop {
            get {
                return ResourceManager.GetString("AggregatePositionItemView_AverageStop", resourceCulture);
            }
        }
        
        public static string AggregatePositionItemView_AverageLimit {
            get {
                return ResourceManager.GetString("AggregatePositionItemView_AverageLimit", resourceCulture);
            }
        }
        public static string OpenPositionsView_EmptyTitle
        {
            get {
                return ResourceManager.GetString("OpenPositionsView_EmptyTitle", resourceCulture);
            }
        }
        
        public static string OpenPositionsView_EmptySubtitle
        {
            get {
                return ResourceManager.GetString("OpenPositionsView_EmptySubtitle", resourceCulture);
            }
        }
        
        public static string OpenPositionsView_Column_EntryMarketPrice
        {
            get {
                return ResourceManager.GetString("OpenPositionsView_Column_EntryMarketPrice", resourceCulture);
            }
        }
    }
}
