namespace Obberio.UI.Core.Resx {
    internal partial class Resources_es {

		/// <summary>
		///   Looks up a localized string similar to Biography.
		/// </summary>
		internal static string EditProfileView_BiographyHeader {
            get {
                return ResourceManager.GetString("EditProfileView_BiographyHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to What would you like followers to know about you?.
        /// </summary>
        internal static string EditProfileView_BiographyPlaceholder {
            get {
                return ResourceManager.GetString("EditProfileView_BiographyPlaceholder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location.
        /// </summary>
        internal static string EditProfileView_LocationHeader {
            get {
                return ResourceManager.GetString("EditProfileView_LocationHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add another location or link.
        /// </summary>
        internal static string EditProfileView_SecondWebsitePlaceholder {
            get {
                return ResourceManager.GetString("EditProfileView_SecondWebsitePlaceholder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Second website.
        /// </summary>
        internal static string EditProfileView_SecondWebsiteHeader {
            get {
                return ResourceManager.GetString("EditProfileView_SecondWebsiteHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Where are you?.
        /// </summary>
        internal static string EditProfileView_LocationPlaceholder {
            get {
                return ResourceManager.GetString("EditProfileView_LocationPlaceholder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save.
        /// </summary>
        internal static string EditProfileView_SaveButton {
            get {
                return ResourceManager.GetString("EditProfileView_SaveButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please try again later..
        /// </summary>
        internal static string EditProfileView_PhotoError_Desc {
            get {
                return ResourceManager.GetString("EditProfileView_PhotoError_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to update profile photo.
        /// </summary>
        internal static string EditProfileView_PhotoError_Title {
            get {
                return ResourceManager.GetString("EditProfileView_PhotoError_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit profile.
        /// </summary>
        internal static string EditProfileView_Title {
            get {
                return ResourceManager.GetString("EditProfileView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display name.
        /// </summary>
        internal static string EditProfileView_DisplayNameHeader {
            get {
                return ResourceManager.GetString("EditProfileView_DisplayNameHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose a display name.
        /// </summary>
        internal static string EditProfileView_DisplayNamePlaceholder {
            get {
                return ResourceManager.GetString("EditProfileView_DisplayNamePlaceholder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First name.
        /// </summary>
        internal static string EditProfileView_FirstNameHeader {
            get {
                return ResourceManager.GetString("EditProfileView_FirstNameHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your first name.
        /// </summary>
        internal static string EditProfileView_FirstNamePlaceholder {
            get {
                return ResourceManager.GetString("EditProfileView_FirstNamePlaceholder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last name.
        /// </summary>
        internal static string EditProfileView_LastNameHeader {
            get {
                return ResourceManager.GetString("EditProfileView_LastNameHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your last name.
        /// </summary>
        internal static string EditProfileView_LastNamePlaceholder {
            get {
                return ResourceManager.GetString("EditProfileView_LastNamePlaceholder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Website.
        /// </summary>
        internal static string EditProfileView_WebsiteHeader {
            get {
                return ResourceManager.GetString("EditProfileView_WebsiteHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add a link to your website, blog or social profile.
        /// </summary>
        internal static string EditProfileView_WebsitePlaceholder {
            get {
                return ResourceManager.GetString("EditProfileView_WebsitePlaceholder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to update profile.
        /// </summary>
        internal static string EditProfileView_UpdateError_Title {
            get {
                return ResourceManager.GetString("EditProfileView_UpdateError_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter your first name.
        /// </summary>
        internal static string EditProfileView_UpdateError_FirstName {
            get {
                return ResourceManager.GetString("EditProfileView_UpdateError_FirstName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter your last name.
        /// </summary>
        internal static string EditProfileView_UpdateError_LastName {
            get {
                return ResourceManager.GetString("EditProfileView_UpdateError_LastName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please add a valid website URL.
        /// </summary>
        internal static string EditProfileView_UpdateError_Website {
            get {
                return ResourceManager.GetString("EditProfileView_UpdateError_Website", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to We&apos;ve encountered a problem updating your profile. Please try again later..
        /// </summary>
        internal static string EditProfileView_UpdateError_Message {
            get {
                return ResourceManager.GetString("EditProfileView_UpdateError_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Join a group.
        /// </summary>
        internal static string EnterGroupCodeView_Title {
            get {
                return ResourceManager.GetString("EnterGroupCodeView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter the code associated with the group you want to join. You can check their profile in &quot;Discover&quot;, or ask the admin to share the code with you..
        /// </summary>
        internal static string EnterGroupCodeView_Subtitle {
            get {
                return ResourceManager.GetString("EnterGroupCodeView_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Done.
        /// </summary>
        internal static string EnterGroupCodeView_DoneButton {
            get {
                return ResourceManager.GetString("EnterGroupCodeView_DoneButton", resourceCulture);
            }
        }

        internal static string FollowButton_Text => ResourceManager.GetString(nameof(FollowButton_Text), resourceCulture);
        internal static string FollowButton_Text_IsBusy => ResourceManager.GetString(nameof(FollowButton_Text_IsBusy), resourceCulture);

        internal static string FollowListView_Title_Following => ResourceManager.GetString(nameof(FollowListView_Title_Following), resourceCulture);
        internal static string FollowListView_Title_Followers => ResourceManager.GetString(nameof(FollowListView_Title_Followers), resourceCulture);

        internal static string ProfileView_Title_Signals => ResourceManager.GetString(nameof(ProfileView_Title_Signals), resourceCulture);
        internal static string ProfileView_Title_Copiers => ResourceManager.GetString(nameof(ProfileView_Title_Copiers), resourceCulture);
        
		/// <summary>
		///   Looks up a localized string similar to Something went wrong on our end—but it&apos;s not your fault!.
		/// </summary>
		internal static string GeneralErrorView_Header => ResourceManager.GetString(nameof(GeneralErrorView_Header), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Please give it another try..
        /// </summary>
        internal static string GeneralErrorView_Desc => ResourceManager.GetString(nameof(GeneralErrorView_Desc), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Retry.
        /// </summary>
        internal static string GeneralErrorView_RetryButton => ResourceManager.GetString(nameof(GeneralErrorView_RetryButton), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Media.
        /// </summary>
        internal static string GroupChatMediaView_Title => ResourceManager.GetString(nameof(GroupChatMediaView_Title), resourceCulture);
        
        internal static string GroupChatView_FromYou => ResourceManager.GetString(nameof(GroupChatView_FromYou), resourceCulture);
        internal static string GroupChatView_FromYour => ResourceManager.GetString(nameof(GroupChatView_FromYour), resourceCulture);
        
		/// <summary>
		///   Looks up a localized string similar to Load earlier messages.
		/// </summary>
		internal static string GroupChatView_LoadEarlier => ResourceManager.GetString(nameof(GroupChatView_LoadEarlier), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to load more messages..
        /// </summary>
        internal static string GroupChatView_LoadError => ResourceManager.GetString(nameof(GroupChatView_LoadError), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Tap to retry.
        /// </summary>
        internal static string GroupChatView_LoadRetry => ResourceManager.GetString(nameof(GroupChatView_LoadRetry), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Loading....
        /// </summary>
        internal static string GroupChatView_Loading => ResourceManager.GetString(nameof(GroupChatView_Loading), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Write a message....
        /// </summary>
        internal static string GroupChatView_MessagePlaceholder => ResourceManager.GetString(nameof(GroupChatView_MessagePlaceholder), resourceCulture);
        
		/// <summary>
		///   Looks up a localized string similar to This group is only available to paying subscribers..
		/// </summary>
		internal static string GroupChatView_SpectatorOnlyDescription => ResourceManager.GetString(nameof(GroupChatView_SpectatorOnlyDescription), resourceCulture);

		internal static string EmptyGroupsPlaceholder_CreateGroup => ResourceManager.GetString(nameof(EmptyGroupsPlaceholder_CreateGroup), resourceCulture);
		internal static string EmptyGroupsPlaceholder_InviteFriendsDescription => ResourceManager.GetString(nameof(EmptyGroupsPlaceholder_InviteFriendsDescription), resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to No chat messages yet.
        /// </summary>
        internal static string GroupChatView_EmptyTitle => ResourceManager.GetString(nameof(GroupChatView_EmptyTitle), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Starting your conversation still requires admin approval..
        /// </summary>
        internal static string GroupChatView_EmptySubtitle => ResourceManager.GetString(nameof(GroupChatView_EmptySubtitle), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Create a group.
        /// </summary>
        internal static string GroupChatView_EmptyCreateGroup => ResourceManager.GetString(nameof(GroupChatView_EmptyCreateGroup), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Discover groups.
        /// </summary>
        internal static string GroupChatView_EmptyDiscover => ResourceManager.GetString(nameof(GroupChatView_EmptyDiscover), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Welcome to:.
        /// </summary>
        internal static string GroupChatView_WelcomeMessage => ResourceManager.GetString(nameof(GroupChatView_WelcomeMessage), resourceCulture);
                
        /// <summary>
        ///   Looks up a localized string similar to For Obberio subscribers only:.</summary>
        internal static string GroupChatView_PaidWelcomeMessage => ResourceManager.GetString(nameof(GroupChatView_PaidWelcomeMessage), resourceCulture);

        /// <summary>
        ///   Looks up a localized string To access this group, subscribe to any of the traders in this group..
        /// </summary>
        internal static string GroupChatView_PaidWelcomeSubMessage => ResourceManager.GetString(nameof(GroupChatView_PaidWelcomeSubMessage), resourceCulture);

		/// <summary>
		///   Looks up a localized string similar to Unable to update group photo..
		/// </summary>
		internal static string GroupChatView_PhotoError_Title => ResourceManager.GetString(nameof(GroupChatView_PhotoError_Title), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to We&apos;ve encountered a problem updating your profile. Please try again later..
        /// </summary>
        internal static string GroupChatView_PhotoError_Desc => ResourceManager.GetString(nameof(GroupChatView_PhotoError_Desc), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        internal static string GroupChatView_ResendAction_Delete => ResourceManager.GetString(nameof(GroupChatView_ResendAction_Delete), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Message not delivered..
        /// </summary>
        internal static string GroupChatView_ResendAction_Title => ResourceManager.GetString(nameof(GroupChatView_ResendAction_Title), resourceCulture);
        internal static string GroupChatView_ResendAction_TryAgain => ResourceManager.GetString(nameof(GroupChatView_ResendAction_TryAgain), resourceCulture);

        internal static string GroupChatView_TradeTapped_Title => ResourceManager.GetString(nameof(GroupChatView_TradeTapped_Title), resourceCulture);
        internal static string GroupChatView_TradeTapped_OrderTitle => ResourceManager.GetString(nameof(GroupChatView_TradeTapped_OrderTitle), resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Admin.
        /// </summary>
        internal static string GroupMemberView_GroupAdmin => ResourceManager.GetString(nameof(GroupMemberView_GroupAdmin), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Creator.
        /// </summary>
        internal static string GroupMemberView_GroupCreator => ResourceManager.GetString(nameof(GroupMemberView_GroupCreator), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to You don&apos;t have any group chats yet. They will appear here once you&apos;ve joined one..
        /// </summary>
        internal static string GroupListView_NoGroupsFormatString => ResourceManager.GetString(nameof(GroupListView_NoGroupsFormatString), resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to If you leave this chat you won&apos;t be able to participate until you&apos;ve been re-invited..
        /// </summary>
        internal static string GroupsListView_ExitGroupMessage => ResourceManager.GetString(nameof(GroupsListView_ExitGroupMessage), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Leave group?.
        /// </summary>
        internal static string GroupsListView_ExitGroupTitle => ResourceManager.GetString(nameof(GroupsListView_ExitGroupTitle), resourceCulture);
                
		/// <summary>
		///   Looks up a localized string similar to Groups.
		/// </summary>
		internal static string GroupsView_Title => ResourceManager.GetString(nameof(GroupsView_Title), resourceCulture);
        internal static string MyGroupsListView_Title => ResourceManager.GetString(nameof(MyGroupsListView_Title), resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Feed.
        /// </summary>
        internal static string FeedListView_Title => ResourceManager.GetString(nameof(FeedListView_Title), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Start following investors to see their trade updates here..
        /// </summary>
        internal static string FeedListView_EmptyTitle => ResourceManager.GetString(nameof(FeedListView_EmptyTitle), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to There was a problem while creating your group. It may not have been created..
        /// </summary>
        internal static string FeedListView_EmptySubtitle => ResourceManager.GetString(nameof(FeedListView_EmptySubtitle), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Discover.
        /// </summary>
        internal static string DiscoverView_Title => ResourceManager.GetString(nameof(DiscoverView_Title), resourceCulture);
        
        internal static string SuggestedView_Title => ResourceManager.GetString(nameof(SuggestedView_Title), resourceCulture);
        internal static string SuggestedView_ViewAll => ResourceManager.GetString(nameof(SuggestedView_ViewAll), resourceCulture);
        internal static string SuggestedView_MembersHeading => ResourceManager.GetString(nameof(SuggestedView_MembersHeading), resourceCulture);
        internal static string SuggestedView_GroupsHeading => ResourceManager.GetString(nameof(SuggestedView_GroupsHeading), resourceCulture);
        internal static string SuggestedView_JoinError_Title => ResourceManager.GetString(nameof(SuggestedView_JoinError_Title), resourceCulture);
        internal static string SuggestedView_JoinError_Message => ResourceManager.GetString(nameof(SuggestedView_JoinError_Message), resourceCulture);

        internal static string SuggestedView_Follow_ButtonText => ResourceManager.GetString(nameof(SuggestedView_Follow_ButtonText), resourceCulture);
        internal static string SuggestedView_Join_ButtonText => ResourceManager.GetString(nameof(SuggestedView_Join_ButtonText), resourceCulture);

        internal static string AllMembersSuggestionsView_Title => ResourceManager.GetString(nameof(AllMembersSuggestionsView_Title), resourceCulture);
        internal static string AllGroupsSuggestionsView_Title => ResourceManager.GetString(nameof(AllGroupsSuggestionsView_Title), resourceCulture);

        internal static string ConnectContactsView_Title => ResourceManager.GetString(nameof(ConnectContactsView_Title), resourceCulture);
        internal static string ConnectContactsView_ObberioHeading => ResourceManager.GetString(nameof(ConnectContactsView_ObberioHeading), resourceCulture);
        internal static string ConnectContactsView_AddressBookHeading => ResourceManager.GetString(nameof(ConnectContactsView_AddressBookHeading), resourceCulture);
        internal static string ConnectContactsView_Follow_ButtonText => ResourceManager.GetString(nameof(ConnectContactsView_Follow_ButtonText), resourceCulture);
        internal static string ConnectContactsView_Invite_ButtonText => ResourceManager.GetString(nameof(ConnectContactsView_Invite_ButtonText), resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Leaderboard.
        /// </summary>
        internal static string LeaderBoardView_Title => ResourceManager.GetString(nameof(LeaderBoardView_Title), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Obberio ranks investors on activity and performance across the app..
        /// </summary>
        internal static string LeaderBoardView_CalculationNote => ResourceManager.GetString(nameof(LeaderBoardView_CalculationNote), resourceCulture);
        
		/// <summary>
		///   Looks up a localized string similar to Unable to retrieve price history..
		/// </summary>
		internal static string MarketViewChart_ChartError => ResourceManager.GetString(nameof(MarketViewChart_ChartError), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to No price history available..
        /// </summary>
        internal static string MarketViewChart_ChartNoData => ResourceManager.GetString(nameof(MarketViewChart_ChartNoData), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Add.
        /// </summary>
        internal static string MarketPageView_AddToWatchlistButton => ResourceManager.GetString(nameof(MarketPageView_AddToWatchlistButton), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to add to watchlist..
        /// </summary>
        internal static string MarketPageView_Error_UnableToAddToWatchlist => ResourceManager.GetString(nameof(MarketPageView_Error_UnableToAddToWatchlist), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to remove from watchlist..
        /// </summary>
        internal static string MarketPageView_Error_UnableToRemoveFromWatchlist => ResourceManager.GetString(nameof(MarketPageView_Error_UnableToRemoveFromWatchlist), resourceCulture);
                
        /// <summary>
        ///   Looks up a localized string similar to Remove.
        /// </summary>
        internal static string MarketPageView_RemoveFromWatchlistButton => ResourceManager.GetString(nameof(MarketPageView_RemoveFromWatchlistButton), resourceCulture);
                
        /// <summary>
        ///   Looks up a localized string similar to 1m.
        /// </summary>
        internal static string MarketPriceHistoryView_Interval_OneMinute => ResourceManager.GetString(nameof(MarketPriceHistoryView_Interval_OneMinute), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to 5m.
        /// </summary>
        internal static string MarketPriceHistoryView_Interval_FiveMinutes => ResourceManager.GetString(nameof(MarketPriceHistoryView_Interval_FiveMinutes), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to 1h.
        /// </summary>
        internal static string MarketPriceHistoryView_Interval_OneHour => ResourceManager.GetString(nameof(MarketPriceHistoryView_Interval_OneHour), resourceCulture);
        
		/// <summary>
		///   Looks up a localized string similar to 1d.
		/// </summary>
		internal static string MarketPriceHistoryView_Interval_OneDay => ResourceManager.GetString(nameof(MarketPriceHistoryView_Interval_OneDay), resourceCulture);

		/// <summary>
		///   Looks up a localized string similar to You currently have no watched markets. Return to the screener to add your watchlist..
		/// </summary>
		internal static string MarketsPageView_AddMarkets_Desc => ResourceManager.GetString(nameof(MarketsPageView_AddMarkets_Desc), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Return to Screener.
        /// </summary>
        internal static string MarketsPageView_AddMarkets_Title => ResourceManager.GetString(nameof(MarketsPageView_AddMarkets_Title), resourceCulture);
        
		internal static string MarketsPageView_Title_Watchlist => ResourceManager.GetString(nameof(MarketsPageView_Title_Watchlist), resourceCulture);

		/// <summary>
		///   Looks up a localized string similar to Let&apos;s set up your profile.
		/// </summary>
		internal static string ProfileView_OnBoardingTitle => ResourceManager.GetString(nameof(ProfileView_OnBoardingTitle), resourceCulture);
        
		/// <summary>
		///   Looks up a localized string similar to Choose a name, add a profile picture and write a description.
		/// </summary>
		internal static string ProfileView_OnBoardingSubtitle => ResourceManager.GetString(nameof(ProfileView_OnBoardingSubtitle), resourceCulture);

		/// <summary>
		///   Looks up a localized string similar to Trade Achievements.
		/// </summary>
		internal static string ProfileBadge_TradeAchievementsHeading => ResourceManager.GetString(nameof(ProfileBadge_TradeAchievementsHeading), resourceCulture);

		/// <summary>
		///   Looks up a localized string similar to Followers.
		/// </summary>
		internal static string ProfileHeader_FollowersHeader => ResourceManager.GetString(nameof(ProfileHeader_FollowersHeader), resourceCulture);
        
		/// <summary>
		///   Looks up a localized string similar to Total P/L.
		/// </summary>
		internal static string ProfileHeader_TotalPnl => ResourceManager.GetString(nameof(ProfileHeader_TotalPnl), resourceCulture);
        
		/// <summary>
		///   Looks up a localized string similar to Following.
		/// </summary>
		internal static string ProfileHeader_FollowingHeader => ResourceManager.GetString(nameof(ProfileHeader_FollowingHeader), resourceCulture);
        
		/// <summary>
		///   Looks up a localized string similar to Trades.
		/// </summary>
		internal static string ProfileHeader_TradesHeader => ResourceManager.GetString(nameof(ProfileHeader_TradesHeader), resourceCulture);
        
		/// <summary>
		///   Looks up a localized string similar to View factsheet.
		/// </summary>
		internal static string ProfileStats_ViewFactsheet => ResourceManager.GetString(nameof(ProfileStats_ViewFactsheet), resourceCulture);
        
		/// <summary>
		///   Looks up a localized string similar to Min.
		/// </summary>
		internal static string ProfileStats_Min => ResourceManager.GetString(nameof(ProfileStats_Min), resourceCulture);
        
		/// <summary>
		///   Looks up a localized string similar to Max.
		/// </summary>
		internal static string ProfileStats_Max => ResourceManager.GetString(nameof(ProfileStats_Max), resourceCulture);
        
		/// <summary>
		///   Looks up a localized string similar to Low.
		/// </summary>
		internal static string ProfileStats_LowRisk => ResourceManager.GetString(nameof(ProfileStats_LowRisk), resourceCulture);
        
		/// <summary>
		///   Looks up a localized string similar to Medium.
		/// </summary>
		internal static string ProfileStats_MediumRisk => ResourceManager.GetString(nameof(ProfileStats_MediumRisk), resourceCulture);
        
		/// <summary>
		///   Looks up a localized string similar to High.
		/// </summary>
		internal static string ProfileStats_HighRisk => ResourceManager.GetString(nameof(ProfileStats_HighRisk), resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Daily.
        /// </summary>
        internal static string ProfileChart_AverageDay => ResourceManager.GetString(nameof(ProfileChart_AverageDay), resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Weekly.
        /// </summary>
        internal static string ProfileChart_AverageWeek => ResourceManager.GetString(nameof(ProfileChart_AverageWeek), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Monthly.
        /// </summary>
        internal static string ProfileChart_AverageMonth => ResourceManager.GetString(nameof(ProfileChart_AverageMonth), resourceCulture);
        
		/// <summary>
		///   Looks up a localized string similar to Yearly.
		/// </summary>
		internal static string ProfileChart_AverageYear => ResourceManager.GetString(nameof(ProfileChart_AverageYear), resourceCulture);

		/// <summary>
		///   Looks up a localized string similar to Profitability.
		/// </summary>
		internal static string Stats_ProfitabilityLabel => ResourceManager.GetString(nameof(Stats_ProfitabilityLabel), resourceCulture);
        
		/// <summary>
		///   Looks up a localized string similar to Return.
		/// </summary>
		internal static string Stats_ReturnLabel => ResourceManager.GetString(nameof(Stats_ReturnLabel), resourceCulture);
        
		/// <summary>
		///   Looks up a localized string similar to Max Drawdown.
		/// </summary>
		internal static string Stats_MaxDrawdownLabel => ResourceManager.GetString(nameof(Stats_MaxDrawdownLabel), resourceCulture);
        
		/// <summary>
		///   Looks up a localized string similar to P/L.
		/// </summary>
		internal static string Stats_AccountPnl => ResourceManager.GetString(nameof(Stats_AccountPnl), resourceCulture);
        
		/// <summary>
		///   Looks up a localized string similar to Open P/L.
		/// </summary>
		internal static string Stats_AccountOpenPnl => ResourceManager.GetString(nameof(Stats_AccountOpenPnl), resourceCulture);
        
		/// <summary>
		///   Looks up a localized string similar to Trades.
		/// </summary>
		internal static string ProfileStats_TradesLabel => ResourceManager.GetString(nameof(ProfileStats_TradesLabel), resourceCulture);
        
		/// <summary>
		///   Looks up a localized string similar to Subscriptions.
		/// </summary>
		internal static string SubscriptionsView_Title => ResourceManager.GetString(nameof(SubscriptionsView_Title), resourceCulture);

		/// <summary>
		///   Looks up a localized string similar to Accepting subscription payments is free..
		/// </summary>
		internal static string SubscriptionsView_AcceptPayments => ResourceManager.GetString(nameof(SubscriptionsView_AcceptPayments), resourceCulture);

		/// <summary>
		///   Looks up a localized string similar to Add.
		/// </summary>
		internal static string SubscriptionsView_AddButton => ResourceManager.GetString(nameof(SubscriptionsView_AddButton), resourceCulture);

		/// <summary>
		///   Looks up a localized string similar to Connected.
		/// </summary>
		internal static string SubscriptionsView_Connected => ResourceManager.GetString(nameof(SubscriptionsView_Connected), resourceCulture);

		/// <summary>
		///   Looks up a localized string similar to Create.
		/// </summary>
		internal static string SubscriptionsView_CreateButton => ResourceManager.GetString(nameof(SubscriptionsView_CreateButton), resourceCulture);

		/// <summary>
		///   Looks up a localized string similar to Update.
		/// </summary>
		internal static string SubscriptionsView_UpdateButton => ResourceManager.GetString(nameof(SubscriptionsView_UpdateButton), resourceCulture);

		/// <summary>
		///   Looks up a localized string similar to Payment Details.
		/// </summary>
		internal static string SubscriptionsView_PaymentDetails => ResourceManager.GetString(nameof(SubscriptionsView_PaymentDetails), resourceCulture);
		internal static string SubscriptionsView_PaymentDetailsNotSet => ResourceManager.GetString(nameof(SubscriptionsView_PaymentDetailsNotSet), resourceCulture);

		internal static string TradeDetailView_TitleFormatString => ResourceManager.GetString(nameof(TradeDetailView_TitleFormatString), resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Unable to retrieve price history..
        /// </summary>
        internal static string TradeDetailViewChart_ChartError => ResourceManager.GetString(nameof(TradeDetailViewChart_ChartError), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Loading.
        /// </summary>
        internal static string TradeDetailViewChart_ChartLoading => ResourceManager.GetString(nameof(TradeDetailViewChart_ChartLoading), resourceCulture);

		/// <summary>
		///   Looks up a localized string similar to No price history available..
		/// </summary>
		internal static string TradeDetailViewChart_ChartNoData => ResourceManager.GetString(nameof(TradeDetailViewChart_ChartNoData), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to View {0} comments.
        /// </summary>
        internal static string TradeDetailView_ViewComments => ResourceManager.GetString(nameof(TradeDetailView_ViewComments), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to View comment.
        /// </summary>
        internal static string TradeDetailView_ViewComment => ResourceManager.GetString(nameof(TradeDetailView_ViewComment), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Shared comments.
        /// </summary>
        internal static string TradeDetailView_CommentsHeader => ResourceManager.GetString(nameof(TradeDetailView_CommentsHeader), resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Trade history.
        /// </summary>
        internal static string TradeDetailView_TradeHistoryHeader => ResourceManager.GetString(nameof(TradeDetailView_TradeHistoryHeader), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Trade was opened..
        /// </summary>
        internal static string UniversalTrade_EventDescription_Open => ResourceManager.GetString(nameof(UniversalTrade_EventDescription_Open), resourceCulture);
        
		/// <summary>
		///   Looks up a localized string similar to Trigger price was updated..
		/// </summary>
		internal static string UniversalTrade_EventDescription_Triggered => ResourceManager.GetString(nameof(UniversalTrade_EventDescription_Triggered), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Trade was closed..
        /// </summary>
        internal static string UniversalTrade_EventDescription_Closed => ResourceManager.GetString(nameof(UniversalTrade_EventDescription_Closed), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Remaining trade was closed..
        /// </summary>
        internal static string UniversalTrade_EventDescription_Remaining => ResourceManager.GetString(nameof(UniversalTrade_EventDescription_Remaining), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Part close was hit at {0}..
        /// </summary>
        internal static string UniversalTrade_EventDescription_PartClosed => ResourceManager.GetString(nameof(UniversalTrade_EventDescription_PartClosed), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Stop was triggered at {0}..
        /// </summary>
        internal static string UniversalTrade_EventDescription_HitStop => ResourceManager.GetString(nameof(UniversalTrade_EventDescription_HitStop), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Trade was updated..
        /// </summary>
        internal static string UniversalTrade_EventDescription_OrderUpdated => ResourceManager.GetString(nameof(UniversalTrade_EventDescription_OrderUpdated), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Closed at {0}..
        /// </summary>
        internal static string UniversalTrade_EventDescription_HitLimit => ResourceManager.GetString(nameof(UniversalTrade_EventDescription_HitLimit), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Stop price was updated..
        /// </summary>
        internal static string UniversalTrade_EventDescription_UpdatedStop => ResourceManager.GetString(nameof(UniversalTrade_EventDescription_UpdatedStop), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Limit price was updated..
        /// </summary>
        internal static string UniversalTrade_EventDescription_UpdatedLimit => ResourceManager.GetString(nameof(UniversalTrade_EventDescription_UpdatedLimit), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Pending order was created. Waiting for activation..
        /// </summary>
        internal static string UniversalTrade_EventDescription_Pending => ResourceManager.GetString(nameof(UniversalTrade_EventDescription_Pending), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Order was cancelled..
        /// </summary>
        internal static string UniversalTrade_EventDescription_Cancelled => ResourceManager.GetString(nameof(UniversalTrade_EventDescription_Cancelled), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Shared to group..
        /// </summary>
        internal static string UniversalTrade_EventDescription_Shared => ResourceManager.GetString(nameof(UniversalTrade_EventDescription_Shared), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Closed by margin call..
        /// </summary>
        internal static string UniversalTrade_EventDescription_MarginCallClosed => ResourceManager.GetString(nameof(UniversalTrade_EventDescription_MarginCallClosed), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Closed by market expiry event..
        /// </summary>
        internal static string UniversalTrade_EventDescription_MarketExpiryClosed => ResourceManager.GetString(nameof(UniversalTrade_EventDescription_MarketExpiryClosed), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to You filled order..
        /// </summary>
        internal static string UniversalTrade_EventDescription_Filled => ResourceManager.GetString(nameof(UniversalTrade_EventDescription_Filled), resourceCulture);
        
		/// <summary>
		///   Looks up a localized string similar to Copy.
		/// </summary>
		internal static string UniversalTrade_TradeTapped_Copy => ResourceManager.GetString(nameof(UniversalTrade_TradeTapped_Copy), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Inverse.
        /// </summary>
        internal static string UniversalTrade_TradeTapped_Inverse => ResourceManager.GetString(nameof(UniversalTrade_TradeTapped_Inverse), resourceCulture);
        
		/// <summary>
		///   Looks up a localized string similar to Edit.
		/// </summary>
		internal static string UniversalTrade_TradeTapped_Edit => ResourceManager.GetString(nameof(UniversalTrade_TradeTapped_Edit), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        internal static string UniversalTrade_TradeTapped_Close => ResourceManager.GetString(nameof(UniversalTrade_TradeTapped_Close), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel Order.
        /// </summary>
        internal static string UniversalTrade_TradeTapped_CancelOrder => ResourceManager.GetString(nameof(UniversalTrade_TradeTapped_CancelOrder), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Comment on trade.
        /// </summary>
        internal static string UniversalTrade_TradeTapped_CommentOnTrade => ResourceManager.GetString(nameof(UniversalTrade_TradeTapped_CommentOnTrade), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Comment on order.
        /// </summary>
        internal static string UniversalTrade_TradeTapped_CommentOnOrder => ResourceManager.GetString(nameof(UniversalTrade_TradeTapped_CommentOnOrder), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Like.
        /// </summary>
        internal static string UniversalTrade_MoreTapped_Like => ResourceManager.GetString(nameof(UniversalTrade_MoreTapped_Like), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Publish to a group.
        /// </summary>
        internal static string UniversalTrade_TradeTapped_PublishToGroup => ResourceManager.GetString(nameof(UniversalTrade_TradeTapped_PublishToGroup), resourceCulture);
        
		/// <summary>
		///   Looks up a localized string similar to View market.
		/// </summary>
		internal static string UniversalTrade_TradeTapped_GoToMarket => ResourceManager.GetString(nameof(UniversalTrade_TradeTapped_GoToMarket), resourceCulture);

		/// <summary>
		///   Looks up a localized string similar to {0} {1}.
		/// </summary>
		internal static string UniversalTrade_TradeTapped_Title => ResourceManager.GetString(nameof(UniversalTrade_TradeTapped_Title), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        internal static string UniversalTrade_NoStops => ResourceManager.GetString(nameof(UniversalTrade_NoStops), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        internal static string UniversalTrade_NoLimits => ResourceManager.GetString(nameof(UniversalTrade_NoLimits), resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Stake.
        /// </summary>
        internal static string UniversalTrade_Stake_Description => ResourceManager.GetString(nameof(UniversalTrade_Stake_Description), resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Buy.
        /// </summary>
        internal static string UniversalTrade_Buy_Description => ResourceManager.GetString(nameof(UniversalTrade_Buy_Description), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Sell.
        /// </summary>
        internal static string UniversalTrade_Sell_Description => ResourceManager.GetString(nameof(UniversalTrade_Sell_Description), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Entry.
        /// </summary>
        internal static string UniversalTrade_Entry_Description => ResourceManager.GetString(nameof(UniversalTrade_Entry_Description), resourceCulture);
        
        internal static string UniversalTrade_Trigger_Description => ResourceManager.GetString(nameof(UniversalTrade_Trigger_Description), resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Live.
        /// </summary>
        internal static string UniversalTrade_LivePrice_Description => ResourceManager.GetString(nameof(UniversalTrade_LivePrice_Description), resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Exit.
        /// </summary>
        internal static string UniversalTrade_ExitPrice_Description => ResourceManager.GetString(nameof(UniversalTrade_ExitPrice_Description), resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Stop.
        /// </summary>
        internal static string UniversalTrade_Stop_Description => ResourceManager.GetString(nameof(UniversalTrade_Stop_Description), resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Take Profit.
        /// </summary>
        internal static string UniversalTrade_Limit_Description => ResourceManager.GetString(nameof(UniversalTrade_Limit_Description), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Status.
        /// </summary>
        internal static string UniversalTrade_Status_Description => ResourceManager.GetString(nameof(UniversalTrade_Status_Description), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Demo Account.
        /// </summary>
        internal static string UniversalTrade_DemoAccount_Description => ResourceManager.GetString(nameof(UniversalTrade_DemoAccount_Description), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Live Account.
        /// </summary>
        internal static string UniversalTrade_LiveAccount_Description => ResourceManager.GetString(nameof(UniversalTrade_LiveAccount_Description), resourceCulture);
        
        internal static string UniversalTrade_Status_Pending => ResourceManager.GetString(nameof(UniversalTrade_Status_Pending), resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string similar to Filled.
        /// </summary>
        internal static string UniversalTrade_Status_Filled => ResourceManager.GetString(nameof(UniversalTrade_Status_Filled), resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Open.
        /// </summary>
        internal static string UniversalTrade_Status_Open => ResourceManager.GetString(nameof(UniversalTrade_Status_Open), resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Closed.
        /// </summary>
        internal static string UniversalTrade_Status_Closed => ResourceManager.GetString(nameof(UniversalTrade_Status_Closed), resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Part closed.
        /// </summary>
        internal static string UniversalTrade_Status_PartClosed => ResourceManager.GetString(nameof(UniversalTrade_Status_PartClosed), resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Cancelled.
        /// </summary>
        internal static string UniversalTrade_Status_Cancelled => ResourceManager.GetString(nameof(UniversalTrade_Status_Cancelled), resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Copied.
        /// </summary>
        internal static string UniversalTrade_CopyText => ResourceManager.GetString(nameof(UniversalTrade_CopyText), resourceCulture);
    }
}
