namespace Obberio.UI.Core.Resx {
    using System;
    
    
    internal partial class Resources_fr {

        internal static string UniversalTrade_CopyPluralText {
            get {
                return ResourceManager.GetString("UniversalTrade_CopyPluralText", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_InverseText {
            get {
                return ResourceManager.GetString("UniversalTrade_InverseText", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_EditText {
            get {
                return ResourceManager.GetString("UniversalTrade_EditText", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_CancelText {
            get {
                return ResourceManager.GetString("UniversalTrade_CancelText", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_CloseText {
            get {
                return ResourceManager.GetString("UniversalTrade_CloseText", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_CopiedCountText {
            get {
                return ResourceManager.GetString("UniversalTrade_CopiedCountText", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_MarketSearchError_Title {
            get {
                return ResourceManager.GetString("UniversalTrade_MarketSearchError_Title", resourceCulture);
            }
        }
        
        internal static string UniversalTrade_MarketSearchError_Message {
            get {
                return ResourceManager.GetString("UniversalTrade_MarketSearchError_Message", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Use our market search to find out what products this trader is trading.
        ///You can select a product to view detailed results to see how they&apos;re trading individual positions..
        /// </summary>
        internal static string CopyMarketSuggestionsView_Instruction {
            get {
                return ResourceManager.GetString("CopyMarketSuggestionsView_Instruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &quot;{0}&quot;.
        /// </summary>
        internal static string CopyMarketSuggestionsView_SearchQueryFormatString {
            get {
                return ResourceManager.GetString("CopyMarketSuggestionsView_SearchQueryFormatString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Markets.
        /// </summary>
        internal static string CopyMarketSuggestionsView_Title {
            get {
                return ResourceManager.GetString("CopyMarketSuggestionsView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Account Information.
        /// </summary>
        internal static string SettingsView_AccountInformationButton {
            get {
                return ResourceManager.GetString("SettingsView_AccountInformationButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Restricted Mode.
        /// </summary>
        internal static string SettingsView_RestrictedModeButton {
            get {
                return ResourceManager.GetString("SettingsView_RestrictedModeButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Settings.
        /// </summary>
        internal static string SettingsView_Title {
            get {
                return ResourceManager.GetString("SettingsView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No trades currently available.
        /// </summary>
        internal static string TradeListView_NoTrades {
            get {
                return ResourceManager.GetString("TradeListView_NoTrades", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Copy info.
        /// </summary>
        internal static string Copy_Text_Info {
            get {
                return ResourceManager.GetString("Copy_Text_Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Copy.
        /// </summary>
        internal static string Copy_Text {
            get {
                return ResourceManager.GetString("Copy_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Edit Copy.
        /// </summary>
        internal static string EditCopy_Text {
            get {
                return ResourceManager.GetString("EditCopy_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Confirm Edit.
        /// </summary>
        internal static string Confirm_EditCopy_Text {
            get {
                return ResourceManager.GetString("Confirm_EditCopy_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UnCopy.
        /// </summary>
        internal static string Uncopy_Text {
            get {
                return ResourceManager.GetString("Uncopy_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Info about this Trader, shown as marketplace card and in Copy new screen (when user click copy button).
        /// </summary>
        internal static string AutoCopyView_Description {
            get {
                return ResourceManager.GetString("AutoCopyView_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Uncopy.
        /// </summary>
        internal static string Uncopy_Confirmation_Title {
            get {
                return ResourceManager.GetString("Uncopy_Confirmation_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Are you sure you want to edit copy settings?.
        /// </summary>
        internal static string EditCopy_Confirmation_Text {
            get {
                return ResourceManager.GetString("EditCopy_Confirmation_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Are you sure you want to stop copying this trader? Any copied trades that are already open will keep running.
        /// </summary>
        internal static string Uncopy_Confirmation_Text {
            get {
                return ResourceManager.GetString("Uncopy_Confirmation_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Copy Edited Successfully.
        /// </summary>
        internal static string Edit_Copy_Success_Title {
            get {
                return ResourceManager.GetString("Edit_Copy_Success_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à You have sucessfully edited the your automated copy or had no edits to save.
        /// </summary>
        internal static string Edit_Copy_Success {
            get {
                return ResourceManager.GetString("Edit_Copy_Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Uncopy Successful.
        /// </summary>
        internal static string Uncopy_Success_Title {
            get {
                return ResourceManager.GetString("Uncopy_Success_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à You have successfully uncopied.
        /// </summary>
        internal static string Uncopy_Success {
            get {
                return ResourceManager.GetString("Uncopy_Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à This sets up an automatic copy of trades and performance fees paid for engaging the Trader..
        /// </summary>
        internal static string AutoCopy_Description {
            get {
                return ResourceManager.GetString("AutoCopy_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Risk method.
        /// </summary>
        internal static string AutoCopyView_RiskType {
            get {
                return ResourceManager.GetString("AutoCopyView_RiskType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Permile.
        /// </summary>
        internal static string AutoCopyView_RiskType_PercentageRiskPerTradeByEquity {
            get {
                return ResourceManager.GetString("AutoCopyView_RiskType_PercentageRiskPerTradeByEquity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sizing by.
        /// </summary>
        internal static string AutoCopyView_MoneyManagementType {
            get {
                return ResourceManager.GetString("AutoCopyView_MoneyManagementType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Copy Positions Already Open.
        /// </summary>
        internal static string AutoCopyView_CopyOpenTrades {
            get {
                return ResourceManager.GetString("AutoCopyView_CopyOpenTrades", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Risk value.
        /// </summary>
        internal static string AutoCopyView_RiskValue {
            get {
                return ResourceManager.GetString("AutoCopyView_RiskValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Trade size.
        /// </summary>
        internal static string AutoCopyView_Amount_To_Mirror {
            get {
                return ResourceManager.GetString("AutoCopyView_Amount_To_Mirror", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à You have been successfully mirroring this traders positions since.
        /// </summary>
        internal static string AutoCopyView_Application_Progress {
            get {
                return ResourceManager.GetString("AutoCopyView_Application_Progress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à You will start to mirror this traders positions after.
        /// </summary>
        internal static string AutoCopyView_Application_Processing {
            get {
                return ResourceManager.GetString("AutoCopyView_Application_Processing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Copy has been running since.
        /// </summary>
        internal static string AutoCopyView_Application_Active {
            get {
                return ResourceManager.GetString("AutoCopyView_Application_Active", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Risk type context.
        /// </summary>
        internal static string AutoCopyView_RiskValue_Info {
            get {
                return ResourceManager.GetString("AutoCopyView_RiskValue_Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Max risk per trade.
        /// </summary>
        internal static string AutoCopyView_AmountToMirror_Info {
            get {
                return ResourceManager.GetString("AutoCopyView_AmountToMirror_Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Copy Confirmation.
        /// </summary>
        internal static string AutoCopyView_Confirmation_Title {
            get {
                return ResourceManager.GetString("AutoCopyView_Confirmation_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Are you sure you want to copy this trader?.
        /// </summary>
        internal static string AutoCopyView_Confirmation {
            get {
                return ResourceManager.GetString("AutoCopyView_Confirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Copy Successful.
        /// </summary>
        internal static string AutoCopyView_Success {
            get {
                return ResourceManager.GetString("AutoCopyView_Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à You have started to copy a Trader..
        /// </summary>
        internal static string AutoCopyView_Success_Text {
            get {
                return ResourceManager.GetString("AutoCopyView_Success_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à You&apos;ve entered a very high max drawdown. We recommend using 50%.
        /// </summary>
        internal static string AutoCopyViewModel_Success_Maxdrawdown {
            get {
                return ResourceManager.GetString("AutoCopyViewModel_Success_Maxdrawdown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Copy Unsuccessful.
        /// </summary>
        internal static string AutoCopyView_Error_Title {
            get {
                return ResourceManager.GetString("AutoCopyView_Error_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à You have not managed to copy trader.
        ///If you would not mind trying again that would be great..
        /// </summary>
        internal static string AutoCopyView_Error_Description {
            get {
                return ResourceManager.GetString("AutoCopyView_Error_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à You have not managed to uncopy trader.
        ///If you would not mind trying again that would be great..
        /// </summary>
        internal static string Uncopy_Error_Description {
            get {
                return ResourceManager.GetString("Uncopy_Error_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à This copy has like all copy in Obberio&apos;s system will take some time to process.
        ///.
        /// </summary>
        internal static string Copy_Pending_Information_1 {
            get {
                return ResourceManager.GetString("Copy_Pending_Information_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Obberio&apos;s primary copy engine is MetaTrader. This takes time to download and load from the MetaTrader cloud. Similarly you may have experienced this problem if you connect MetaTrader to your MetaTrader account.
        ///.
        /// </summary>
        internal static string Copy_Pending_Information_2 {
            get {
                return ResourceManager.GetString("Copy_Pending_Information_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fundamentally if we have access to relevant information we will start to copy the trader however we in many cases will be getting the MetaTrader statement 2-3 hours after the trader has closed.
        ///.
        /// </summary>
        internal static string Copy_Pending_Information_3 {
            get {
                return ResourceManager.GetString("Copy_Pending_Information_3", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à .
        ///
        ///Following MetaTrader because it&apos;s so secure (it is as we can only get the information where by the trader gives us access to there account) and its utilised by almost all traders.
        ///
        ///
        ///.
        /// </summary>
        internal static string Copy_Pending_Information_4 {
            get {
                return ResourceManager.GetString("Copy_Pending_Information_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à If this trader is brand new this becomes an even bigger problem as we wait for MetaTrader to send us the notification and send a statement, which is in effect a copy of you account history.
        ///
        ///Given the issues we&apos;ve had with MetaTrader we are moving on the propriety solution which will be being built on our own infrastructure and cloud.
        ///
        ///We understand the situation is not what is doubt wished for but we do urge front have experience with copy to set this up to an experiment to see the value of copy, if you&apos;re 90% happy with it or better at the end you&apos;ve found it well worth the money.
        ///
        ///.
        /// </summary>
        internal static string Copy_Pending_Information_5 {
            get {
                return ResourceManager.GetString("Copy_Pending_Information_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unfollow.
        /// </summary>
        internal static string UnfollowButton_Text {
            get {
                return ResourceManager.GetString("UnfollowButton_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unfollowing....
        /// </summary>
        internal static string UnfollowButton_Text_IsBusy {
            get {
                return ResourceManager.GetString("UnfollowButton_Text_IsBusy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à We have introduced a new Community Guideline, to be accepted by all Members / Mentors.
        /// </summary>
        internal static string ViewGroupAsAdminView_InfoAlert {
            get {
                return ResourceManager.GetString("ViewGroupAsAdminView_InfoAlert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Confirm Changes.
        /// </summary>
        internal static string ViewGroupAsAdminView_ConfirmChanges {
            get {
                return ResourceManager.GetString("ViewGroupAsAdminView_ConfirmChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Are you sure you want to remove {0}?.
        /// </summary>
        internal static string ViewGroupAsAdminView_RemoveMember_MessageFormat {
            get {
                return ResourceManager.GetString("ViewGroupAsAdminView_RemoveMember_MessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remove Member?.
        /// </summary>
        internal static string ViewGroupAsAdminView_RemoveMember_Title {
            get {
                return ResourceManager.GetString("ViewGroupAsAdminView_RemoveMember_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à An error occured when saving your changes.
        ///
        ///Please retry or come back later..
        /// </summary>
        internal static string ViewGroupAsAdminView_SaveFailedErrorMessage {
            get {
                return ResourceManager.GetString("ViewGroupAsAdminView_SaveFailedErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à An Error occured.
        /// </summary>
        internal static string ViewGroupAsAdminView_ToggleAdminError_Title {
            get {
                return ResourceManager.GetString("ViewGroupAsAdminView_ToggleAdminError_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à An error occured when changing the members role (Admin/Mentor).
        ///
        ///Please retry or come back later..
        /// </summary>
        internal static string ViewGroupAsAdminView_ToggleAdminError_Description {
            get {
                return ResourceManager.GetString("ViewGroupAsAdminView_ToggleAdminError_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Free.
        /// </summary>
        internal static string GroupInformation_Free {
            get {
                return ResourceManager.GetString("GroupInformation_Free", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cost USD.
        /// </summary>
        internal static string GroupInformation_Cost {
            get {
                return ResourceManager.GetString("GroupInformation_Cost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Emailperson must wait for a reply before being sent another invitation..
        /// </summary>
        internal static string ViewGroupAsMemberView_AlreadyInvited_MessageFormat {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_AlreadyInvited_MessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Emailis already a member of this Community..
        /// </summary>
        internal static string ViewGroupAsMemberView_AlreadyMember_MessageFormat {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_AlreadyMember_MessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Already member.
        /// </summary>
        internal static string ViewGroupAsMemberView_AlreadyMember_Title {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_AlreadyMember_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Invite Another Person.
        /// </summary>
        internal static string ViewGroupAsMemberView_InviteAnotherPerson {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_InviteAnotherPerson", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à An Error occurred.
        /// </summary>
        internal static string ViewGroupAsMemberView_InviteError_Title {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_InviteError_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à An error occurred when sending invitations..
        /// </summary>
        internal static string ViewGroupAsMemberView_InviteError_Message {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_InviteError_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Leave Group.
        /// </summary>
        internal static string ViewGroupAsMemberView_LeaveGroup {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Leave Community?.
        /// </summary>
        internal static string ViewGroupAsMemberView_LeaveGroup_ConfirmTitle {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_ConfirmTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Are you sure you want to leave this Community?
        ///

        ///You&apos;ll no longer see trades from this Community and all invitations will be removed..
        /// </summary>
        internal static string ViewGroupAsMemberView_LeaveGroup_ConfirmMessage {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_ConfirmMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Leave Paid Community?.
        /// </summary>
        internal static string ViewGroupAsMemberView_LeavePaidGroup_ConfirmTitle {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeavePaidGroup_ConfirmTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Are you sure you want to leave this Paid Community?

        ///

        ///Your access to this Paid Community ends {0}..
        /// </summary>
        internal static string ViewGroupAsMemberView_LeavePaidGroup_ConfirmMessage {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeavePaidGroup_ConfirmMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à End Subscription?.
        /// </summary>
        internal static string ViewGroupAsMemberView_LeaveGroup_EndSubscriptionTitle {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_EndSubscriptionTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Are you sure you want to end your subscription to this Private Community?.
        /// </summary>
        internal static string ViewGroupAsMemberView_LeaveGroup_EndSubscriptionMessage {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_EndSubscriptionMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à End Paid Community Subscription.
        /// </summary>
        internal static string ViewGroupAsMemberView_LeavePaidGroup_EndSubscriptionTitle {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeavePaidGroup_EndSubscriptionTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Are you sure you want to end your subscription to this paid private Community?
        ///

        ///Your access to this Paid Community ends {0}..
        /// </summary>
        internal static string ViewGroupAsMemberView_LeavePaidGroup_EndSubscriptionMessage {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeavePaidGroup_EndSubscriptionMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à End Trial?.
        /// </summary>
        internal static string ViewGroupAsMemberView_LeaveGroup_CancelSubscriptionTitle {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_CancelSubscriptionTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Are you sure you want to end your trial of this Paid Private Community?.
        /// </summary>
        internal static string ViewGroupAsMemberView_LeaveGroup_CancelSubscriptionMessage {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_CancelSubscriptionMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à We encountered a problem when trying to leave the Community.
        ///
        ///Please check your connection or come back later..
        /// </summary>
        internal static string ViewGroupAsMemberView_LeaveGroup_ErrorMessage {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_LeaveGroup_ErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Send Invites.
        /// </summary>
        internal static string ViewGroupAsMemberView_SendInvites {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_SendInvites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enter emails of the people you want to invite..
        /// </summary>
        internal static string ViewGroupAsMemberView_SendInvitesHeader {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_SendInvitesHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cancel Trial.
        /// </summary>
        internal static string ViewGroupAsMemberView_CancelTrial {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_CancelTrial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cancel Subscription.
        /// </summary>
        internal static string ViewGroupAsMemberView_CancelSubscription {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_CancelSubscription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Email Not Found.
        /// </summary>
        internal static string ViewGroupAsMemberView_InvalidContact_Title {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_InvalidContact_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No user is associated with this email address..
        /// </summary>
        internal static string ViewGroupAsMemberView_InvalidContact_Message {
            get {
                return ResourceManager.GetString("ViewGroupAsMemberView_InvalidContact_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Created{0} År.
        /// </summary>
        internal static string ViewGroupAsNonMemberView_CreatedFormat {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_CreatedFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Join Community?.
        /// </summary>
        internal static string ViewGroupAsNonMemberView_JoinConfirmation_Title {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinConfirmation_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Join at {0}.
        /// </summary>
        internal static string JoinAtPriceFormatted {
            get {
                return ResourceManager.GetString("JoinAtPriceFormatted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Join for FREE.
        /// </summary>
        internal static string JoinForFree {
            get {
                return ResourceManager.GetString("JoinForFree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cost.
        /// </summary>
        internal static string SubscriptionCost {
            get {
                return ResourceManager.GetString("SubscriptionCost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à You will be charged {0} {1} unless you cancel it..
        /// </summary>
        internal static string ViewGroupAsNonMemberView_JoinConfirmation_Message_Subscription {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinConfirmation_Message_Subscription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Join Error.
        /// </summary>
        internal static string ViewGroupAsNonMemberView_JoinError_Title {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinError_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Setup Payment.
        /// </summary>
        internal static string ViewGroupAsNonMemberView_JoinSetupPayment_Title {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinSetupPayment_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Invalid Coupon.
        /// </summary>
        internal static string ViewGroupAsNonMemberView_JoinError_InvalidCoupon_Title {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinError_InvalidCoupon_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Coupon not found..
        /// </summary>
        internal static string ViewGroupAsNonMemberView_JoinError_InvalidCoupon_Message {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinError_InvalidCoupon_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à You must set up a payment method in your AlriMex settings before joining a paid Community.
        /// </summary>
        internal static string ViewGroupAsNonMemberView_JoinSetupPayment_Message {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinSetupPayment_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à You must set up a payment method in your AlriMex settings before copying a trader.
        /// </summary>
        internal static string ProfileView_CopySetupPayment_Message {
            get {
                return ResourceManager.GetString("ProfileView_CopySetupPayment_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Must Copy to Follow.
        /// </summary>
        internal static string ProfileViewModel_MustCopyToFollow_Title {
            get {
                return ResourceManager.GetString("ProfileViewModel_MustCopyToFollow_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à At the moment you have to copy a trader for a month before you can follow them on AlriMex. This ensures a better experience for Traders that have more members reaching out to them as followers.

        ///

        ///Please click Copy to begin copying this trader..
        /// </summary>
        internal static string ProfileViewModel_MustCopyToFollow_Body {
            get {
                return ResourceManager.GetString("ProfileViewModel_MustCopyToFollow_Body", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Performance Fee.
        /// </summary>
        internal static string CreateAutoCopyView_PerformanceFee {
            get {
                return ResourceManager.GetString("CreateAutoCopyView_PerformanceFee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Subscription Fee.
        /// </summary>
        internal static string CreateAutoCopyView_SubscriptionFee {
            get {
                return ResourceManager.GetString("CreateAutoCopyView_SubscriptionFee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à per month.
        /// </summary>
        internal static string CreateAutoCopyView_PlanAmount_Monthly {
            get {
                return ResourceManager.GetString("CreateAutoCopyView_PlanAmount_Monthly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à per year.
        /// </summary>
        internal static string CreateAutoCopyView_PlanAmount_Annually {
            get {
                return ResourceManager.GetString("CreateAutoCopyView_PlanAmount_Annually", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Copy.
        /// </summary>
        internal static string ProfileViewModel_Copy_Title {
            get {
                return ResourceManager.GetString("ProfileViewModel_Copy_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à We encountered a problem when joining.
        ///Please check your connection or come back later..
        /// </summary>
        internal static string ViewGroupAsNonMemberView_JoinError_Message {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinError_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Join Group.
        /// </summary>
        internal static string ViewGroupAsNonMemberView_JoinGroup {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_JoinGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Community Info.
        /// </summary>
        internal static string ViewGroupAsNonMemberView_GroupInfo_Title {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_GroupInfo_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type.
        /// </summary>
        internal static string ViewGroupAsNonMemberView_GroupType {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_GroupType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à TYPE.
        /// </summary>
        internal static string ViewGroupAsNonMemberView_GroupTypeCapitals {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_GroupTypeCapitals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Public.
        /// </summary>
        internal static string ViewGroupAsNonMemberView_PublicGroup {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_PublicGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Private.
        /// </summary>
        internal static string ViewGroupAsNonMemberView_PrivateGroup {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_PrivateGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Spectator.
        /// </summary>
        internal static string ViewGroupAsNonMemberView_SpectatorGroup {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_SpectatorGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Coupon.
        /// </summary>
        internal static string ViewGroupAsNonMemberView_Coupon {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_Coupon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enter your coupon code.
        /// </summary>
        internal static string ViewGroupAsNonMemberView_Coupon_Placeholder {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_Coupon_Placeholder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à View Terms.
        /// </summary>
        internal static string ViewGroupAsNonMemberView_ViewMentorTerms {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_ViewMentorTerms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Top {0} .
        /// </summary>
        internal static string ViewGroupAsNonMemberView_TopMembersHeaderFormat {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_TopMembersHeaderFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à View All {0} Members.
        /// </summary>
        internal static string ViewGroupAsNonMemberView_ViewAllMembersFormat {
            get {
                return ResourceManager.GetString("ViewGroupAsNonMemberView_ViewAllMembersFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} on Obberio.
        /// </summary>
        internal static string ShareGroupCommand_ShareTitle {
            get {
                return ResourceManager.GetString("ShareGroupCommand_ShareTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Share Community.
        /// </summary>
        internal static string ShareGroupCommand_ShareChooserTitle {
            get {
                return ResourceManager.GetString("ShareGroupCommand_ShareChooserTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Hi, {1} on Obberio with me {0} at {2}..
        /// </summary>
        internal static string ShareGroupCommand_ShareDescriptionFormatString {
            get {
                return ResourceManager.GetString("ShareGroupCommand_ShareDescriptionFormatString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Obberio trade.
        /// </summary>
        internal static string ShareTradeCommand_ShareTitle {
            get {
                return ResourceManager.GetString("ShareTradeCommand_ShareTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Share Trade.
        /// </summary>
        internal static string ShareTradeCommand_ShareChooserTitle {
            get {
                return ResourceManager.GetString("ShareTradeCommand_ShareChooserTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Hi, {1} on Obberio with me {0} at {2}..
        /// </summary>
        internal static string ShareTradeCommand_ShareDescriptionFormatString {
            get {
                return ResourceManager.GetString("ShareTradeCommand_ShareDescriptionFormatString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} only {1} in the {2} Community..
        /// </summary>
        internal static string ViewProfileGroupsView_NoGroupsFormatString {
            get {
                return ResourceManager.GetString("ViewProfileGroupsView_NoGroupsFormatString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} in the {1} Community.
        /// </summary>
        internal static string ViewProfileGroupsView_TitleFormatString {
            get {
                return ResourceManager.GetString("ViewProfileGroupsView_TitleFormatString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} only {1} in the {2} Community..
        /// </summary>
        internal static string ViewProfileTradesView_NoTradesFormatString {
            get {
                return ResourceManager.GetString("ViewProfileTradesView_NoTradesFormatString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} in the {1} Community.
        /// </summary>
        internal static string ViewProfileTradesView_TitleFormatString {
            get {
                return ResourceManager.GetString("ViewProfileTradesView_TitleFormatString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à BIO.
        /// </summary>
        internal static string ViewProfileView_BioLabel {
            get {
                return ResourceManager.GetString("ViewProfileView_BioLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à back.
        /// </summary>
        internal static string NotFoundView_BackButton {
            get {
                return ResourceManager.GetString("NotFoundView_BackButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sorry, We couldn&apos;t find a page at this URL (link).
        /// </summary>
        internal static string NotFoundView_Error_1 {
            get {
                return ResourceManager.GetString("NotFoundView_Error_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Please check the link and make sure it&apos;s correct, we would hate that you miss out ;).
        /// </summary>
        internal static string NotFoundView_Error_2 {
            get {
                return ResourceManager.GetString("NotFoundView_Error_2", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Last 24 Hours.
        /// </summary>
        internal static string DayProfileView_Title {
            get {
                return ResourceManager.GetString("DayProfileView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Last 7 Days.
        /// </summary>
        internal static string WeekProfileView_Title {
            get {
                return ResourceManager.GetString("WeekProfileView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Last 30 Days.
        /// </summary>
        internal static string MonthProfileView_Title {
            get {
                return ResourceManager.GetString("MonthProfileView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Last Year.
        /// </summary>
        internal static string YearProfileView_Title {
            get {
                return ResourceManager.GetString("YearProfileView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à An error occured when trying to follow {0}..
        /// </summary>
        internal static string ViewProfileView_Error_Follow {
            get {
                return ResourceManager.GetString("ViewProfileView_Error_Follow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Not Allowed.
        /// </summary>
        internal static string Follow_NotAllowed_Title {
            get {
                return ResourceManager.GetString("Follow_NotAllowed_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à You can not follow {0} because you were the one who copied the Trader. Please use copy to edit your copy settings..
        /// </summary>
        internal static string ViewProfileView_Error_Follow_NotAllowed {
            get {
                return ResourceManager.GetString("ViewProfileView_Error_Follow_NotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à An error occured when trying to unfollow {0}..
        /// </summary>
        internal static string ViewProfileView_Error_Unfollow {
            get {
                return ResourceManager.GetString("ViewProfileView_Error_Unfollow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Community.
        /// </summary>
        internal static string ViewProfileView_GroupsLabel {
            get {
                return ResourceManager.GetString("ViewProfileView_GroupsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LINKED IN.
        /// </summary>
        internal static string ViewProfileView_LinkedInLabel {
            get {
                return ResourceManager.GetString("ViewProfileView_LinkedInLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LOCATION.
        /// </summary>
        internal static string ViewProfileView_LocationLabel {
            get {
                return ResourceManager.GetString("ViewProfileView_LocationLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Trade.
        /// </summary>
        internal static string ViewProfileView_TradesLabel {
            get {
                return ResourceManager.GetString("ViewProfileView_TradesLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à View.
        /// </summary>
        internal static string ViewProfileView_ViewButton {
            get {
                return ResourceManager.GetString("ViewProfileView_ViewButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à You can not view your own MT4/MT5 Account information..
        /// </summary>
        internal static string ViewProfileView_ViewButton_Disabled {
            get {
                return ResourceManager.GetString("ViewProfileView_ViewButton_Disabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à WEBSITE.
        /// </summary>
        internal static string ViewProfileView_WebsiteLabel {
            get {
                return ResourceManager.GetString("ViewProfileView_WebsiteLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} on Obberio.
        /// </summary>
        internal static string ShareProfileCommand_ShareTitle {
            get {
                return ResourceManager.GetString("ShareProfileCommand_ShareTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Share Profile.
        /// </summary>
        internal static string ShareProfileCommand_ShareChooserTitle {
            get {
                return ResourceManager.GetString("ShareProfileCommand_ShareChooserTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Hello, {2} on Obberio with me {0} at {1}..
        /// </summary>
        internal static string ShareProfileCommand_ShareDescriptionFormatString {
            get {
                return ResourceManager.GetString("ShareProfileCommand_ShareDescriptionFormatString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à More.
        /// </summary>
        internal static string More_Text {
            get {
                return ResourceManager.GetString("More_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Open Positions.
        /// </summary>
        internal static string TraderPositionsView_OpenPositions {
            get {
                return ResourceManager.GetString("TraderPositionsView_OpenPositions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unrealised.
        /// </summary>
        internal static string TraderPositionsView_Unrealised {
            get {
                return ResourceManager.GetString("TraderPositionsView_Unrealised", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Closed Positions.
        /// </summary>
        internal static string TraderPositionsView_ClosedPositions {
            get {
                return ResourceManager.GetString("TraderPositionsView_ClosedPositions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Realised.
        /// </summary>
        internal static string TraderPositionsView_Realised {
            get {
                return ResourceManager.GetString("TraderPositionsView_Realised", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Profit &amp; Loss.
        /// </summary>
        internal static string NavigationBar_ProfitLoss {
            get {
                return ResourceManager.GetString("NavigationBar_ProfitLoss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Available Margin.
        /// </summary>
        internal static string NavigationBar_AvailableMargin {
            get {
                return ResourceManager.GetString("NavigationBar_AvailableMargin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Balance.
        /// </summary>
        internal static string NavigationBar_Balance {
            get {
                return ResourceManager.GetString("NavigationBar_Balance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Funds.
        /// </summary>
        internal static string NavigationBar_Funds {
            get {
                return ResourceManager.GetString("NavigationBar_Funds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Last {0:dd/MM/yyyy HH:mm} UTC.
        /// </summary>
        internal static string NavigationBar_Subtitle_Known {
            get {
                return ResourceManager.GetString("NavigationBar_Subtitle_Known", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to determine last updated.
        /// </summary>
        internal static string NavigationBar_Subtitle_Unknown {
            get {
                return ResourceManager.GetString("NavigationBar_Subtitle_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à New Message.
        /// </summary>
        internal static string Notification_NewMessage {
            get {
                return ResourceManager.GetString("Notification_NewMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à New Messages.
        /// </summary>
        internal static string Notification_NewMessages {
            get {
                return ResourceManager.GetString("Notification_NewMessages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The {0} in {1} will be notified..
        /// </summary>
        internal static string Notification_LatestMessage {
            get {
                return ResourceManager.GetString("Notification_LatestMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Equity.
        /// </summary>
        internal static string AvailableFundsView_EquityDescription {
            get {
                return ResourceManager.GetString("AvailableFundsView_EquityDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Balance.
        /// </summary>
        internal static string AvailableFundsView_BalanceDescription {
            get {
                return ResourceManager.GetString("AvailableFundsView_BalanceDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Profit/Loss.
        /// </summary>
        internal static string AvailableFundsView_ProfitDescription {
            get {
                return ResourceManager.GetString("AvailableFundsView_ProfitDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Available Margin.
        /// </summary>
        internal static string AvailableFundsView_AvailableMarginDescription {
            get {
                return ResourceManager.GetString("AvailableFundsView_AvailableMarginDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Negative Margin.
        /// </summary>
        internal static string AvailableFundsView_NegativeMarginDescription {
            get {
                return ResourceManager.GetString("AvailableFundsView_NegativeMarginDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Used Margin.
        /// </summary>
        internal static string AvailableFundsView_UsedMarginDescription {
            get {
                return ResourceManager.GetString("AvailableFundsView_UsedMarginDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Open Exposure.
        /// </summary>
        internal static string AggregatePositionItemView_NetStake {
            get {
                return ResourceManager.GetString("AggregatePositionItemView_NetStake", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Avg Open.
        /// </summary>
        internal static string AggregatePositionItemView_AverageEntry {
            get {
                return ResourceManager.GetString("AggregatePositionItemView_AverageEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Buy Live.
        /// </summary>
        internal static string AggregatePositionItemView_BuyLivePrice {
            get {
                return ResourceManager.GetString("AggregatePositionItemView_BuyLivePrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sell Live.
        /// </summary>
        internal static string AggregatePositionItemView_SellLivePrice {
            get {
                return ResourceManager.GetString("AggregatePositionItemView_SellLivePrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mid Live.
        /// </summary>
        internal static string AggregatePositionItemView_MidLivePrice {
            get {
                return ResourceManager.GetString("AggregatePositionItemView_MidLivePrice", resourceCulture);
            }
        }
    }
}
