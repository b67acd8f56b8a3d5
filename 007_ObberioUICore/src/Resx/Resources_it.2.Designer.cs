namespace Obberio.UI.Core.Resx {
    internal partial class Resources_it {
        
        internal static string AutoCopyView_RiskType => ResourceManager.GetString("AutoCopyView_RiskType", resourceCulture);

        internal static string AutoCopyView_RiskType_PercentageRiskPerTradeByEquity => ResourceManager.GetString("AutoCopyView_RiskType_PercentageRiskPerTradeByEquity", resourceCulture);
        
        internal static string AutoCopyView_MoneyManagementType => ResourceManager.GetString("AutoCopyView_MoneyManagementType", resourceCulture);
        
        internal static string AutoCopyView_CopyOpenTrades => ResourceManager.GetString("AutoCopyView_CopyOpenTrades", resourceCulture);
        
        internal static string AutoCopyView_RiskValue => ResourceManager.GetString("AutoCopyView_RiskValue", resourceCulture);

        internal static string AutoCopyView_Amount_To_Mirror => ResourceManager.GetString("AutoCopyView_Amount_To_Mirror", resourceCulture);
        
        internal static string AutoCopyView_Application_Progress => ResourceManager.GetString("AutoCopyView_Application_Progress", resourceCulture);
        
        internal static string AutoCopyView_Application_Processing => ResourceManager.GetString("AutoCopyView_Application_Processing", resourceCulture);
        
        internal static string AutoCopyView_Application_Active => ResourceManager.GetString("AutoCopyView_Application_Active", resourceCulture);
        
        internal static string AutoCopyView_RiskValue_Info => ResourceManager.GetString("AutoCopyView_RiskValue_Info", resourceCulture);
        
        internal static string AutoCopyView_AmountToMirror_Info => ResourceManager.GetString("AutoCopyView_AmountToMirror_Info", resourceCulture);
        
        internal static string AutoCopyView_Confirmation => ResourceManager.GetString("AutoCopyView_Confirmation", resourceCulture);
        
        internal static string AutoCopyView_Success => ResourceManager.GetString("AutoCopyView_Success", resourceCulture);
        
        internal static string AutoCopyView_Success_Text => ResourceManager.GetString("AutoCopyView_Success_Text", resourceCulture);
        
        internal static string AutoCopyView_Error_Title => ResourceManager.GetString("AutoCopyView_Error_Title", resourceCulture);
        
        internal static string AutoCopyView_Error_Description => ResourceManager.GetString("AutoCopyView_Error_Description", resourceCulture);
        
        internal static string Uncopy_Error_Description => ResourceManager.GetString("Uncopy_Error_Description", resourceCulture);

        internal static string Copy_Pending_Information_1 => ResourceManager.GetString("Copy_Pending_Information_1", resourceCulture);

        internal static string Copy_Pending_Information_2 => ResourceManager.GetString("Copy_Pending_Information_2", resourceCulture);

        internal static string Copy_Pending_Information_3 => ResourceManager.GetString("Copy_Pending_Information_3", resourceCulture);

        internal static string Copy_Pending_Information_4 => ResourceManager.GetString("Copy_Pending_Information_4", resourceCulture);

        internal static string Copy_Pending_Information_5 => ResourceManager.GetString("Copy_Pending_Information_5", resourceCulture);
        
        internal static string UnfollowButton_Text => ResourceManager.GetString("UnfollowButton_Text", resourceCulture);
        
        internal static string UnfollowButton_Text_IsBusy => ResourceManager.GetString("UnfollowButton_Text_IsBusy", resourceCulture);
        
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
        
        internal static string GroupInformation_Free => ResourceManager.GetString("GroupInformation_Free", resourceCulture);
        
        internal static string GroupInformation_Cost => ResourceManager.GetString("GroupInformation_Cost", resourceCulture);
        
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
        
        internal static string ViewGroupAsMemberView_InviteAnotherPerson => ResourceManager.GetString("ViewGroupAsMemberView_InviteAnotherPerson", resourceCulture);
        
        internal static string ViewGroupAsMemberView_InviteError_Title => ResourceManager.GetString("ViewGroupAsMemberView_InviteError_Title", resourceCulture);
        
        internal static string ViewGroupAsMemberView_InviteError_Message => ResourceManager.GetString("ViewGroupAsMemberView_InviteError_Message", resourceCulture);
        
        internal static string ViewGroupAsMemberView_LeaveGroup => ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup", resourceCulture);
        
        internal static string ViewGroupAsMemberView_LeaveGroup_ConfirmTitle => ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_ConfirmTitle", resourceCulture);
        
        internal static string ViewGroupAsMemberView_LeaveGroup_ConfirmMessage => ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_ConfirmMessage", resourceCulture);

        internal static string ViewGroupAsMemberView_LeavePaidGroup_ConfirmTitle => ResourceManager.GetString("ViewGroupAsMemberView_LeavePaidGroup_ConfirmTitle", resourceCulture);

        internal static string ViewGroupAsMemberView_LeavePaidGroup_ConfirmMessage => ResourceManager.GetString("ViewGroupAsMemberView_LeavePaidGroup_ConfirmMessage", resourceCulture);

        internal static string ViewGroupAsMemberView_LeaveGroup_EndSubscriptionTitle => ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_EndSubscriptionTitle", resourceCulture);
        
        internal static string ViewGroupAsMemberView_LeaveGroup_EndSubscriptionMessage => ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_EndSubscriptionMessage", resourceCulture);
        
        internal static string ViewGroupAsMemberView_LeavePaidGroup_EndSubscriptionTitle => ResourceManager.GetString("ViewGroupAsMemberView_LeavePaidGroup_EndSubscriptionTitle", resourceCulture);
        
        internal static string ViewGroupAsMemberView_LeavePaidGroup_EndSubscriptionMessage => ResourceManager.GetString("ViewGroupAsMemberView_LeavePaidGroup_EndSubscriptionMessage", resourceCulture);
        
        internal static string ViewGroupAsMemberView_LeaveGroup_CancelSubscriptionTitle => ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_CancelSubscriptionTitle", resourceCulture);
        
        internal static string ViewGroupAsMemberView_LeaveGroup_CancelSubscriptionMessage => ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_CancelSubscriptionMessage", resourceCulture);

        internal static string ViewGroupAsMemberView_LeaveGroup_ErrorMessage => ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_ErrorMessage", resourceCulture);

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
        
        internal static string ViewGroupAsMemberView_CancelTrial => ResourceManager.GetString("ViewGroupAsMemberView_CancelTrial", resourceCulture);
        
        internal static string ViewGroupAsMemberView_CancelSubscription => ResourceManager.GetString("ViewGroupAsMemberView_CancelSubscription", resourceCulture);
        
        internal static string ViewGroupAsMemberView_InvalidContact_Title => ResourceManager.GetString("ViewGroupAsMemberView_InvalidContact_Title", resourceCulture);
        
        internal static string ViewGroupAsMemberView_InvalidContact_Message => ResourceManager.GetString("ViewGroupAsMemberView_InvalidContact_Message", resourceCulture);
        
        internal static string ViewGroupAsNonMemberView_CreatedFormat => ResourceManager.GetString("ViewGroupAsNonMemberView_CreatedFormat", resourceCulture);
        
        internal static string ViewGroupAsNonMemberView_JoinConfirmation_Title => ResourceManager.GetString("ViewGroupAsNonMemberView_JoinConfirmation_Title", resourceCulture);
        
        internal static string JoinAtPriceFormatted => ResourceManager.GetString("JoinAtPriceFormatted", resourceCulture);

        internal static string JoinForFree => ResourceManager.GetString("JoinForFree", resourceCulture);

        internal static string SubscriptionCost => ResourceManager.GetString("SubscriptionCost", resourceCulture);

        internal static string ViewGroupAsNonMemberView_JoinConfirmation_Message_Subscription => ResourceManager.GetString("ViewGroupAsNonMemberView_JoinConfirmation_Message_Subscription", resourceCulture);

        internal static string ViewGroupAsNonMemberView_JoinError_Title => ResourceManager.GetString("ViewGroupAsNonMemberView_JoinError_Title", resourceCulture);
        
        internal static string ViewGroupAsNonMemberView_JoinError_InvalidCoupon_Title => ResourceManager.GetString("ViewGroupAsNonMemberView_JoinError_InvalidCoupon_Title", resourceCulture);

        internal static string ViewGroupAsNonMemberView_JoinError_InvalidCoupon_Message => ResourceManager.GetString("ViewGroupAsNonMemberView_JoinError_InvalidCoupon_Message", resourceCulture);
        
        internal static string ViewGroupAsNonMemberView_JoinSetupPayment_Title => ResourceManager.GetString("ViewGroupAsNonMemberView_JoinSetupPayment_Title", resourceCulture);

        internal static string ViewGroupAsNonMemberView_JoinSetupPayment_Message => ResourceManager.GetString("ViewGroupAsNonMemberView_JoinSetupPayment_Message", resourceCulture);

        internal static string ProfileView_CopySetupPayment_Message => ResourceManager.GetString("ProfileView_CopySetupPayment_Message", resourceCulture);

        internal static string ViewGroupAsNonMemberView_JoinError_Message => ResourceManager.GetString("ViewGroupAsNonMemberView_JoinError_Message", resourceCulture);
        
        internal static string ViewGroupAsNonMemberView_JoinGroup {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinGroup", resourceCulture);
            }
        }
        
        internal static string ViewGroupAsNonMemberView_GroupInfo_Title => ResourceManager.GetString("ViewGroupAsNonMemberView_GroupInfo_Title", resourceCulture);
        
        internal static string ViewGroupAsNonMemberView_GroupType => ResourceManager.GetString("ViewGroupAsNonMemberView_GroupType", resourceCulture);
        
        internal static string ViewGroupAsNonMemberView_GroupTypeCapitals => ResourceManager.GetString("ViewGroupAsNonMemberView_GroupTypeCapitals", resourceCulture);
        
        internal static string ViewGroupAsNonMemberView_PublicGroup => ResourceManager.GetString("ViewGroupAsNonMemberView_PublicGroup", resourceCulture);
        
        internal static string ViewGroupAsNonMemberView_PrivateGroup => ResourceManager.GetString("ViewGroupAsNonMemberView_PrivateGroup", resourceCulture);
        
        internal static string ViewGroupAsNonMemberView_SpectatorGroup => ResourceManager.GetString("ViewGroupAsNonMemberView_SpectatorGroup", resourceCulture);

        internal static string ViewGroupAsNonMemberView_Coupon => ResourceManager.GetString("ViewGroupAsNonMemberView_Coupon", resourceCulture);

        internal static string ViewGroupAsNonMemberView_Coupon_Placeholder => ResourceManager.GetString("ViewGroupAsNonMemberView_Coupon_Placeholder", resourceCulture);

        internal static string ViewGroupAsNonMemberView_ViewMentorTerms => ResourceManager.GetString("ViewGroupAsNonMemberView_ViewMentorTerms", resourceCulture);
        
        internal static string ViewGroupAsNonMemberView_TopMembersHeaderFormat => ResourceManager.GetString("ViewGroupAsNonMemberView_TopMembersHeaderFormat", resourceCulture);
        
        internal static string ViewGroupAsNonMemberView_ViewAllMembersFormat => ResourceManager.GetString("ViewGroupAsNonMemberView_ViewAllMembersFormat", resourceCulture);
        
        internal static string ShareGroupCommand_ShareTitle => ResourceManager.GetString("ShareGroupCommand_ShareTitle", resourceCulture);
        
        internal static string ShareGroupCommand_ShareChooserTitle => ResourceManager.GetString("ShareGroupCommand_ShareChooserTitle", resourceCulture);
        
        internal static string ShareGroupCommand_ShareDescriptionFormatString => ResourceManager.GetString("ShareGroupCommand_ShareDescriptionFormatString", resourceCulture);
        
        internal static string ShareTradeCommand_ShareTitle => ResourceManager.GetString("ShareTradeCommand_ShareTitle", resourceCulture);
        
        internal static string ShareTradeCommand_ShareChooserTitle => ResourceManager.GetString("ShareTradeCommand_ShareChooserTitle", resourceCulture);
        
        internal static string ShareTradeCommand_ShareDescriptionFormatString => ResourceManager.GetString("ShareTradeCommand_ShareDescriptionFormatString", resourceCulture);
        
        internal static string ViewProfileGroupsView_NoGroupsFormatString => ResourceManager.GetString("ViewProfileGroupsView_NoGroupsFormatString", resourceCulture);
        
        internal static string ViewProfileGroupsView_TitleFormatString => ResourceManager.GetString("ViewProfileGroupsView_TitleFormatString", resourceCulture);
        
        internal static string ViewProfileTradesView_NoTradesFormatString => ResourceManager.GetString("ViewProfileTradesView_NoTradesFormatString", resourceCulture);
        
        internal static string ViewProfileTradesView_TitleFormatString => ResourceManager.GetString("ViewProfileTradesView_TitleFormatString", resourceCulture);
        
        internal static string ViewProfileView_BioLabel => ResourceManager.GetString("ViewProfileView_BioLabel", resourceCulture);
        
        internal static string NotFoundView_BackButton => ResourceManager.GetString("NotFoundView_BackButton", resourceCulture);
        
        internal static string NotFoundView_Error_1 => ResourceManager.GetString("NotFoundView_Error_1", resourceCulture);
        
        internal static string NotFoundView_Error_2 => ResourceManager.GetString("NotFoundView_Error_2", resourceCulture);
        
        internal static string DayProfileView_Title => ResourceManager.GetString("DayProfileView_Title", resourceCulture);
        
        internal static string WeekProfileView_Title => ResourceManager.GetString("WeekProfileView_Title", resourceCulture);
        
        internal static string MonthProfileView_Title => ResourceManager.GetString("MonthProfileView_Title", resourceCulture);
        
        internal static string YearProfileView_Title => ResourceManager.GetString("YearProfileView_Title", resourceCulture);
        
        internal static string ViewProfileView_Error_Follow => ResourceManager.GetString("ViewProfileView_Error_Follow", resourceCulture);
        
        internal static string Follow_NotAllowed_Title => ResourceManager.GetString("Follow_NotAllowed_Title", resourceCulture);
        
        internal static string ViewProfileView_Error_Follow_NotAllowed => ResourceManager.GetString("ViewProfileView_Error_Follow_NotAllowed", resourceCulture);
        
        internal static string ViewProfileView_Error_Unfollow => ResourceManager.GetString("ViewProfileView_Error_Unfollow", resourceCulture);
        
        internal static string ViewProfileView_GroupsLabel => ResourceManager.GetString("ViewProfileView_GroupsLabel", resourceCulture);
        
        internal static string ViewProfileView_LinkedInLabel => ResourceManager.GetString("ViewProfileView_LinkedInLabel", resourceCulture);
        
        internal static string ViewProfileView_LocationLabel => ResourceManager.GetString("ViewProfileView_LocationLabel", resourceCulture);
        
        internal static string ViewProfileView_TradesLabel => ResourceManager.GetString("ViewProfileView_TradesLabel", resourceCulture);
        
        internal static string ViewProfileView_ViewButton => ResourceManager.GetString("ViewProfileView_ViewButton", resourceCulture);
        
        internal static string ViewProfileView_ViewButton_Disabled => ResourceManager.GetString("ViewProfileView_ViewButton_Disabled", resourceCulture);
        
        internal static string ViewProfileView_WebsiteLabel => ResourceManager.GetString("ViewProfileView_WebsiteLabel", resourceCulture);
        
        internal static string ShareProfileCommand_ShareTitle => ResourceManager.GetString("ShareProfileCommand_ShareTitle", resourceCulture);
        
        internal static string ShareProfileCommand_ShareChooserTitle => ResourceManager.GetString("ShareProfileCommand_ShareChooserTitle", resourceCulture);
        
        internal static string ShareProfileCommand_ShareDescriptionFormatString => ResourceManager.GetString("ShareProfileCommand_ShareDescriptionFormatString", resourceCulture);
        
        internal static string More_Text => ResourceManager.GetString("More_Text", resourceCulture);
        
        internal static string TraderPositionsView_OpenPositions => ResourceManager.GetString("TraderPositionsView_OpenPositions", resourceCulture);
        
        internal static string TraderPositionsView_Unrealised => ResourceManager.GetString("TraderPositionsView_Unrealised", resourceCulture);
        
        internal static string TraderPositionsView_ClosedPositions => ResourceManager.GetString("TraderPositionsView_ClosedPositions", resourceCulture);
        
        internal static string TraderPositionsView_Realised => ResourceManager.GetString("TraderPositionsView_Realised", resourceCulture);
        
        internal static string NavigationBar_ProfitLoss => ResourceManager.GetString("NavigationBar_ProfitLoss", resourceCulture);
        
        internal static string NavigationBar_AvailableMargin => ResourceManager.GetString("NavigationBar_AvailableMargin", resourceCulture);
        
        internal static string NavigationBar_Balance => ResourceManager.GetString("NavigationBar_Balance", resourceCulture);
        
        internal static string NavigationBar_Funds => ResourceManager.GetString("NavigationBar_Funds", resourceCulture);
        
        internal static string NavigationBar_Subtitle_Known => ResourceManager.GetString("NavigationBar_Subtitle_Known", resourceCulture);
        
        internal static string NavigationBar_Subtitle_Unknown => ResourceManager.GetString("NavigationBar_Subtitle_Unknown", resourceCulture);
        
        internal static string Notification_NewMessage => ResourceManager.GetString("Notification_NewMessage", resourceCulture);
        
        internal static string Notification_NewMessages => ResourceManager.GetString("Notification_NewMessages", resourceCulture);
        
        internal static string Notification_LatestMessage => ResourceManager.GetString("Notification_LatestMessage", resourceCulture);
        
        internal static string AvailableFundsView_EquityDescription => ResourceManager.GetString("AvailableFundsView_EquityDescription", resourceCulture);
        
        internal static string AvailableFundsView_BalanceDescription => ResourceManager.GetString("AvailableFundsView_BalanceDescription", resourceCulture);
        
        internal static string AvailableFundsView_ProfitDescription => ResourceManager.GetString("AvailableFundsView_ProfitDescription", resourceCulture);
        
        internal static string AvailableFundsView_AvailableMarginDescription => ResourceManager.GetString("AvailableFundsView_AvailableMarginDescription", resourceCulture);
        
        internal static string AvailableFundsView_NegativeMarginDescription => ResourceManager.GetString("AvailableFundsView_NegativeMarginDescription", resourceCulture);
        
        internal static string AvailableFundsView_UsedMarginDescription => ResourceManager.GetString("AvailableFundsView_UsedMarginDescription", resourceCulture);
        
        internal static string AggregatePositionItemView_NetStake => ResourceManager.GetString("AggregatePositionItemView_NetStake", resourceCulture);
        
        internal static string AggregatePositionItemView_AverageEntry => ResourceManager.GetString("AggregatePositionItemView_AverageEntry", resourceCulture);
        
        internal static string AggregatePositionItemView_BuyLivePrice => ResourceManager.GetString("AggregatePositionItemView_BuyLivePrice", resourceCulture);
        
        internal static string AggregatePositionItemView_SellLivePrice => ResourceManager.GetString("AggregatePositionItemView_SellLivePrice", resourceCulture);
        
        internal static string AggregatePositionItemView_MidLivePrice => ResourceManager.GetString("AggregatePositionItemView_MidLivePrice", resourceCulture);
        
        internal static string AggregatePositionItemView_AverageStop => ResourceManager.GetString("AggregatePositionItemView_AverageStop", resourceCulture);
        
        internal static string AggregatePositionItemView_AverageLimit => ResourceManager.GetString("AggregatePositionItemView_AverageLimit", resourceCulture);
        
        internal static string OpenPositionsView_EmptyTitle => ResourceManager.GetString("OpenPositionsView_EmptyTitle", resourceCulture);
        
        internal static string OpenPositionsView_EmptySubtitle => ResourceManager.GetString("OpenPositionsView_EmptySubtitle", resourceCulture);
        
        internal static string OpenPositionsView_Column_EntryMarketPrice => ResourceManager.GetString("OpenPositionsView_Column_EntryMarketPrice", resourceCulture);
        
        internal static string OpenPositionsView_Column_EntryClosedPrice => ResourceManager.GetString("OpenPositionsView_Column_EntryClosedPrice", resourceCulture);
        
        internal static string OpenPositionsView_Column_TriggerMarketPrice => ResourceManager.GetString("OpenPositionsView_Column_TriggerMarketPrice", resourceCulture);
        
        internal static string OpenPositionsView_Column_Quantity => ResourceManager.GetString("OpenPositionsView_Column_Quantity", resourceCulture);
        
        internal static string OpenPositionsView_Column_ProfitLoss => ResourceManager.GetString("OpenPositionsView_Column_ProfitLoss", resourceCulture);
        
        internal static string OpenPositionsView_EntryMarketPriceSeparator => ResourceManager.GetString("OpenPositionsView_EntryMarketPriceSeparator", resourceCulture);
        
        internal static string OpenPositionsView_Title => ResourceManager.GetString("OpenPositionsView_Title", resourceCulture);
        
        internal static string OpenPositionsView_UnknownPrice => ResourceManager.GetString("OpenPositionsView_UnknownPrice", resourceCulture);
        
        internal static string OrderPositionsView_Title => ResourceManager.GetString("OrderPositionsView_Title", resourceCulture);
        
        internal static string OrderPositionsView_EmptyTitle => ResourceManager.GetString("OrderPositionsView_EmptyTitle", resourceCulture);
        
        internal static string OrderPositionsView_EmptySubtitle => ResourceManager.GetString("OrderPositionsView_EmptySubtitle", resourceCulture);
        
        internal static string PicturePickerService_iOS_TakePhoto => ResourceManager.GetString("PicturePickerService_iOS_TakePhoto", resourceCulture);
        
        internal static string PicturePickerService_iOS_UseLibrary => ResourceManager.GetString("PicturePickerService_iOS_UseLibrary", resourceCulture);
        
        internal static string PicturePickerService_Prompt => ResourceManager.GetString("PicturePickerService_Prompt", resourceCulture);
        
        internal static string PositionsView_Title => ResourceManager.GetString("PositionsView_Title", resourceCulture);
        
        internal static string PublicGroupsListView_SplashTitle => ResourceManager.GetString("PublicGroupsListView_SplashTitle", resourceCulture);
        
        internal static string PublicGroupsListView_SplashDescription => ResourceManager.GetString("PublicGroupsListView_SplashDescription", resourceCulture);
        
        internal static string PublicGroupsListView_SplashOkButton => ResourceManager.GetString("PublicGroupsListView_SplashOkButton", resourceCulture);
        
        internal static string PublicGroupsListView_SplashCodeButton => ResourceManager.GetString("PublicGroupsListView_SplashCodeButton", resourceCulture);
        
        internal static string PublicGroupsListView_Title => ResourceManager.GetString("PublicGroupsListView_Title", resourceCulture);
        
        internal static string PublicGroupsListView_SearchInstruction => ResourceManager.GetString("PublicGroupsListView_SearchInstruction", resourceCulture);
        
        internal static string Discover_SearchTitle => ResourceManager.GetString("Discover_SearchTitle", resourceCulture);
        
        internal static string Discover_SearchSubTitle => ResourceManager.GetString("Discover_SearchSubTitle", resourceCulture);
        
        internal static string Discover_SearchNoResultsTitle => ResourceManager.GetString("Discover_SearchNoResultsTitle", resourceCulture);
        
        internal static string Discover_SearchNoResultsSubTitle => ResourceManager.GetString("Discover_SearchNoResultsSubTitle", resourceCulture);
        
        internal static string SupportGroupsListView_Title => ResourceManager.GetString("SupportGroupsListView_Title", resourceCulture);
        
        internal static string OrderView_Title => ResourceManager.GetString("OrderView_Title", resourceCulture);
        
        internal static string ProgressIndicator_Processing => ResourceManager.GetString("ProgressIndicator_Processing", resourceCulture);
        
        internal static string ProgressIndicator_Authenticating => ResourceManager.GetString("ProgressIndicator_Authenticating", resourceCulture);
        
        internal static string CarouselView_CarouselTitle => ResourceManager.GetString("CarouselView_CarouselTitle", resourceCulture);
        
        internal static string CarouselView_SignUp => ResourceManager.GetString("CarouselView_SignUp", resourceCulture);
        
        internal static string CarouselView_CreateAccount => ResourceManager.GetString("CarouselView_CreateAccount", resourceCulture);
        
        internal static string CarouselView_AlreadyHaveAnAccount => ResourceManager.GetString("CarouselView_AlreadyHaveAnAccount", resourceCulture);
    }
}
