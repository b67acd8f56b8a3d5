/*
 * Holds the state and actions of a profile screen for one user, identified by UserId. Init sets
 * the user. Each OnViewAppearing then runs LoadProfile, which subscribes to a profile query and
 * five stats queries and copies their results into change-notifying properties the view binds to.
 * When the profile stream completes, an auto-copy query decides whether copying can be started or
 * edited. OnViewDisappearing disposes the current subscriptions. Most commands built in the
 * constructor share an IsBusy guard and an execution-account check before they navigate, follow or
 * open links.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmHelpers;
using MvvmHelpers.Commands;
using Obberio.Domain;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Queries.ProfileQuery;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Views.Account;
using Obberio.UI.Core.Views.Activity.Groups.List;
using Obberio.UI.Core.Views.Positions;
using Obberio.UI.Core.Views.Profile.Position;
using Xamarin.Essentials;
using Xamarin.Forms;

#endregion

namespace Obberio.UI.Core.Views.Profile
{
    /// <summary>
    /// IsBusy, OnPropertyChanged and the view appearing and disappearing hooks used throughout are
    /// inherited, not declared in this class.
    /// </summary>
    public class ProfileViewModel : BaseViewModel
    {
        #region Commands

        /// <summary>
        /// Every command field is filled once in the constructor. Properties with only a getter
        /// can't be replaced. The ones with setters raise a change notification when swapped, so a
        /// bound control picks up the new command.
        /// </summary>
        private ICommand followCommand;

        public ICommand FollowCommand => followCommand;

        private ICommand unfollowCommand;

        public ICommand UnfollowCommand => unfollowCommand;

        private ICommand showGroupsCommand;

        public ICommand ShowGroupsCommand
        {
            get => showGroupsCommand;
            set
            {
                // Every setter in this class returns early on an equal value, so OnPropertyChanged
                // fires only on a real change. Repeated loads of unchanged data therefore cause no
                // redundant UI updates.
                if (Equals(showGroupsCommand, value))
                {
                    return;
                }

                showGroupsCommand = value;
                OnPropertyChanged();
            }
        }

        private ICommand openTradesCommand;

        public ICommand OpenTradesCommand
        {
            get => openTradesCommand;
            set
            {
                if (Equals(openTradesCommand, value))
                {
                    return;
                }

                openTradesCommand = value;
                OnPropertyChanged();
            }
        }

        private ICommand pendingOrdersCommand;

        public ICommand PendingOrdersCommand
        {
            get => pendingOrdersCommand;
            set
            {
                if (Equals(pendingOrdersCommand, value))
                {
                    return;
                }

                pendingOrdersCommand = value;
                OnPropertyChanged();
            }
        }

        private ICommand closedTradesCommand;

        public ICommand ClosedTradesCommand
        {
            get => closedTradesCommand;
            set
            {
                if (Equals(closedTradesCommand, value))
                {
                    return;
                }

                closedTradesCommand = value;
                OnPropertyChanged();
            }
        }

        private ICommand showAutoCopyCommand;

        public ICommand ShowAutoCopyCommand
        {
            get => showAutoCopyCommand;
            set
            {
                if (Equals(showAutoCopyCommand, value))
                {
                    return;
                }

                showAutoCopyCommand = value;
                OnPropertyChanged();
            }
        }

        private ICommand showUpdateAutoCopyCommand;

        public ICommand ShowUpdateAutoCopyCommand
        {
            get => showUpdateAutoCopyCommand;
            set
            {
                if (Equals(showUpdateAutoCopyCommand, value))
                {
                    return;
                }

                showUpdateAutoCopyCommand = value;
                OnPropertyChanged();
            }
        }

        private ICommand showFollowListCommand;

        public ICommand ShowFollowListCommand
        {
            get => showFollowListCommand;
            set
            {
                if (Equals(showFollowListCommand, value))
                {
                    return;
                }

                showFollowListCommand = value;
                OnPropertyChanged();
            }
        }

        private ICommand showSignalProvidersCommand;

        public ICommand ShowSignalProvidersCommand => showSignalProvidersCommand;

        private ICommand showCopiersCommand;

        public ICommand ShowCopiersCommand => showCopiersCommand;

        private ICommand riskWarningCommand;

        public ICommand RiskWarningCommand
        {
            get => riskWarningCommand;
            set
            {
                if (Equals(riskWarningCommand, value))
                {
                    return;
                }

                riskWarningCommand = value;
                OnPropertyChanged();
            }
        }

        private ICommand onBadgeCommand;

        public ICommand OnBadgeCommand
        {
            get => onBadgeCommand;
            set
            {
                if (Equals(onBadgeCommand, value))
                {
                    return;
                }

                onBadgeCommand = value;
                OnPropertyChanged();
            }
        }

        private ICommand retryCommand;

        public ICommand RetryCommand
        {
            get => retryCommand;
            set
            {
                if (Equals(retryCommand, value))
                {
                    return;
                }

                retryCommand = value;
                OnPropertyChanged();
            }
        }

        private ICommand bioCommand;

        public ICommand BioCommand
        {
            get => bioCommand;
            set
            {
                if (Equals(bioCommand, value))
                {
                    return;
                }

                bioCommand = value;
                OnPropertyChanged();
            }
        }

        private ICommand websiteCommand;

        public ICommand WebsiteCommand
        {
            get => websiteCommand;
            set
            {
                if (Equals(websiteCommand, value))
                {
                    return;
                }

                websiteCommand = value;
                OnPropertyChanged();
            }
        }

        private ICommand factsheetCommand;

        public ICommand FactsheetCommand => factsheetCommand;

        #endregion

        #region Vars

        /// <summary>
        /// Init sets this first, and each loaded profile then overwrites it with the profile's own
        /// id. Every loader and every navigation reads it.
        /// </summary>
        private string userId;

        public string UserId
        {
            get => userId;
            set
            {
                if (string.Equals(userId, value, StringComparison.Ordinal))
                {
                    return;
                }

                userId = value;
                // IsCurrentUser is computed from UserId, so its notification is raised here too.
                // Without it, a bound view would keep showing the owner state of the previous id.
                OnPropertyChanged(nameof(IsCurrentUser));
                OnPropertyChanged();
            }
        }

        private string title;

        public string Title
        {
            get => title;
            set
            {
                if (string.Equals(title, value, StringComparison.Ordinal))
                {
                    return;
                }

                title = value;
                OnPropertyChanged();
            }
        }

        private string firstName;

        public string FirstName
        {
            get => firstName;
            set
            {
                if (string.Equals(firstName, value, StringComparison.Ordinal))
                {
                    return;
                }

                firstName = value;
                OnPropertyChanged();
            }
        }

        private string lastName;

        public string LastName
        {
            get => lastName;
            set
            {
                if (string.Equals(lastName, value, StringComparison.Ordinal))
                {
                    return;
                }

                lastName = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Starts as an empty string rather than null, unlike the other strings, until a profile
        /// sets it. The auto-copy pages receive it as the name.
        /// </summary>
        private string fullName = string.Empty;

        public string FullName
        {
            get => fullName;
            set
            {
                if (string.Equals(fullName, value, StringComparison.Ordinal))
                {
                    return;
                }

                fullName = value;
                OnPropertyChanged();
            }
        }

        private string bio;

        public string Bio
        {
            get => bio;
            set
            {
                if (string.Equals(bio, value, StringComparison.Ordinal))
                {
                    return;
                }

                bio = value;
                OnPropertyChanged();
            }
        }

        private string website;

        public string Website
        {
            get => website;
            set
            {
                if (string.Equals(website, value, StringComparison.Ordinal))
                {
                    return;
                }

                website = value;
                OnPropertyChanged();
            }
        }

        private string location;

        public string Location
        {
            get => location;
            set
            {
                if (string.Equals(location, value, StringComparison.Ordinal))
                {
                    return;
                }

                location = value;
                OnPropertyChanged();
            }
        }

        private string secondWebsite;

        public string SecondWebsite
        {
            get => secondWebsite;
            set
            {
                if (string.Equals(secondWebsite, value, StringComparison.Ordinal))
                {
                    return;
                }

                secondWebsite = value;
                // SecondWebsiteLink is derived from this value, so both notifications go out
                // together whenever it changes.
                OnPropertyChanged(nameof(SecondWebsiteLink));
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Recomputed on each read from SecondWebsite, which holds either the stored username or
        /// the social placeholder text set during profile load.
        /// </summary>
        public string SecondWebsiteLink => SecondWebsite.CreateLinkedInLink();

        private string joinedDate;

        public string JoinedDate
        {
            get => joinedDate;
            set
            {
                if (string.Equals(joinedDate, value, StringComparison.Ordinal))
                {
                    return;
                }

                joinedDate = value;
                OnPropertyChanged();
            }
        }

        private int followingCount;

        public int FollowingCount
        {
            get => followingCount;
            set
            {
                if (followingCount == value)
                {
                    return;
                }

                followingCount = value;
                OnPropertyChanged();
            }
        }

        private int followerCount;

        public int FollowerCount
        {
            get => followerCount;
            set
            {
                if (followerCount == value)
                {
                    return;
                }

                followerCount = value;
                OnPropertyChanged();
            }
        }

        private int signalsCount;

        public int SignalsCount
        {
            get => signalsCount;
            set
            {
                if (signalsCount == value)
                {
                    return;
                }

                signalsCount = value;
                OnPropertyChanged();
            }
        }

        private int copiersCount;

        public int CopiersCount
        {
            get => copiersCount;
            set
            {
                if (copiersCount == value)
                {
                    return;
                }

                copiersCount = value;
                OnPropertyChanged();
            }
        }

        private decimal accountPnl;

        public decimal AccountPnl
        {
            get => accountPnl;
            set
            {
                if (decimal.Equals(accountPnl, value))
                {
                    return;
                }

                accountPnl = value;
                OnPropertyChanged();
            }
        }

        private decimal accountOpenPnl;

        public decimal AccountOpenPnl
        {
            get => accountOpenPnl;
            set
            {
                if (decimal.Equals(accountOpenPnl, value))
                {
                    return;
                }

                accountOpenPnl = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Nullable, so a stats model can report no return at all. The equality check reads through
        /// the property getter, which returns the same field.
        /// </summary>
        private decimal? accountReturn;

        public decimal? AccountReturn
        {
            get => accountReturn;
            set
            {
                if (Nullable.Equals(AccountReturn, value))
                {
                    return;
                }

                accountReturn = value;
                OnPropertyChanged();
            }
        }

        private decimal maxDrawdown;

        public decimal MaxDrawdown
        {
            get => maxDrawdown;
            set
            {
                if (decimal.Equals(maxDrawdown, value))
                {
                    return;
                }

                maxDrawdown = value;
                OnPropertyChanged();
            }
        }

        private string accountCurrencyCode;

        public string AccountCurrencyCode
        {
            get => accountCurrencyCode;
            set
            {
                if (string.Equals(accountCurrencyCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                accountCurrencyCode = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Filled from TradesLastYear in the stats model, despite the wider name.
        /// </summary>
        private decimal totalTrades;

        public decimal TotalTrades
        {
            get => totalTrades;
            set
            {
                if (decimal.Equals(totalTrades, value))
                {
                    return;
                }

                totalTrades = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Filled from MinTradesPerMonth. Max below comes from MaxTradesPerMonth.
        /// </summary>
        private decimal min;

        public decimal Min
        {
            get => min;
            set
            {
                if (decimal.Equals(min, value))
                {
                    return;
                }

                min = value;
                OnPropertyChanged();
            }
        }

        private decimal max;

        public decimal Max
        {
            get => max;
            set
            {
                if (decimal.Equals(max, value))
                {
                    return;
                }

                max = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Each emission of the history query replaces this with a fresh collection instead of
        /// editing it in place. The reference check in the setter therefore always passes and the
        /// view rebinds.
        /// </summary>
        private ObservableCollection<AccountReturnHistoryModel> accountReturnHistory;

        public ObservableCollection<AccountReturnHistoryModel> AccountReturnHistory
        {
            get => accountReturnHistory;
            set
            {
                if (Equals(AccountReturnHistory, value))
                {
                    return;
                }

                accountReturnHistory = value;
                OnPropertyChanged();
            }
        }

        private ObservableCollection<MarketTradedModel> marketsTraded;

        public ObservableCollection<MarketTradedModel> MarketsTraded
        {
            get => marketsTraded;
            set
            {
                if (Equals(MarketsTraded, value))
                {
                    return;
                }

                marketsTraded = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// OnError sets this only while no profile has loaded. A profile emission resets it.
        /// </summary>
        private bool isNotFound;

        public bool IsNotFound
        {
            get => isNotFound;
            set
            {
                if (isNotFound == value)
                {
                    return;
                }

                isNotFound = value;
                OnPropertyChanged();
            }
        }

        private bool isError;

        public bool IsError
        {
            get => isError;
            set
            {
                if (isError == value)
                {
                    return;
                }

                isError = value;
                OnPropertyChanged();
                // HasError mirrors IsError, so its notification must follow every change of
                // IsError.
                OnPropertyChanged(nameof(HasError));
            }
        }

        /// <summary>The error state by the name MAUI's error view binds.</summary>
        public bool HasError => IsError;

        private bool canViewTrades;

        public bool CanViewTrades
        {
            get => canViewTrades;
            set
            {
                if (canViewTrades == value)
                {
                    return;
                }

                canViewTrades = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Recomputed on every read by comparing the shown id with the signed-in user's id from
        /// settings, using ordinal string equality. UserId's setter raises its notification.
        /// </summary>
        public bool IsCurrentUser => UserId == settingsService.GetCurrentUserId();

        private bool isCurrentUserFollowing;

        public bool IsCurrentUserFollowing
        {
            get => isCurrentUserFollowing;
            set
            {
                if (isCurrentUserFollowing == value)
                {
                    return;
                }

                isCurrentUserFollowing = value;
                OnPropertyChanged();
            }
        }

        private bool canAutoCopy;

        public bool CanAutoCopy
        {
            get => canAutoCopy;
            set
            {
                if (canAutoCopy == value)
                {
                    return;
                }

                canAutoCopy = value;
                OnPropertyChanged();
            }
        }

        private bool canEditAutoCopy;

        public bool CanEditAutoCopy
        {
            get => canEditAutoCopy;
            set
            {
                if (canEditAutoCopy == value)
                {
                    return;
                }

                canEditAutoCopy = value;
                OnPropertyChanged();
            }
        }

        private bool isMentor;

        public bool IsMentor
        {
            get => isMentor;
            set
            {
                if (isMentor == value)
                {
                    return;
                }

                isMentor = value;
                OnPropertyChanged();
            }
        }

        private Uri factsheetUri;

        public Uri FactsheetUri
        {
            get => factsheetUri;
            set
            {
                // Uri's == operator compares addresses by value, so assigning an equal but
                // separate Uri raises no change.
                if (factsheetUri == value)
                {
                    return;
                }

                factsheetUri = value;
                // IsFactsheetAvailable depends only on this value, so it is notified alongside.
                OnPropertyChanged(nameof(IsFactsheetAvailable));
                OnPropertyChanged();
            }
        }

        public bool IsFactsheetAvailable => FactsheetUri != null;

        /// <summary>
        /// Read from app configuration on each access. No change notification is raised for it in
        /// this class, and the same holds for HasSocial.
        /// </summary>
        public bool IsProfileBioAvailable => AppConfig.Settings.IsProfileBioAvailable;

        private DateTime? lastPictureUploaded;

        public DateTime? LastPictureUploaded
        {
            get => lastPictureUploaded;
            set
            {
                if (Equals(LastPictureUploaded, value))
                {
                    return;
                }

                lastPictureUploaded = value;
                OnPropertyChanged();
            }
        }

        private bool isFeeEnabled;

        public bool IsFeeEnabled
        {
            get => isFeeEnabled;
            set
            {
                if (isFeeEnabled == value)
                {
                    return;
                }

                isFeeEnabled = value;
                OnPropertyChanged();
            }
        }

        private decimal fee;

        /// <summary>The profile's fee; a profile without one gives 0, which 006's header hides.</summary>
        public decimal Fee
        {
            get => fee;
            set
            {
                if (decimal.Equals(fee, value))
                {
                    return;
                }

                fee = value;
                OnPropertyChanged();
            }
        }

        public bool HasSocial => AppConfig.Settings.HasSocial;

        private bool isCopyEnabled;

        public bool IsCopyEnabled
        {
            get => isCopyEnabled;
            set
            {
                if (isCopyEnabled == value)
                {
                    return;
                }

                isCopyEnabled = value;
                OnPropertyChanged();
            }
        }

        private bool isDemo;

        public bool IsDemo
        {
            get => isDemo;
            set
            {
                if (isDemo == value)
                {
                    return;
                }

                isDemo = value;
                OnPropertyChanged();
            }
        }

        private UserProfile userProfile;

        public UserProfile UserProfile
        {
            get => userProfile;
            set
            {
                if (Equals(userProfile, value))
                {
                    return;
                }

                userProfile = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// One query per data area of the screen. Each is used by exactly one loader method below,
        /// and the profile query also by OnAutoCopy.
        /// </summary>
        private readonly IAccountReturnHistoryQuery accountReturnHistoryQuery;
        private readonly IProfitabilityQuery profitabilityQuery;
        private readonly IDrawdownQuery drawdownQuery;
        private readonly IMarketsTradedHistoryQuery marketsTradedHistoryQuery;
        private readonly IProfileStatsQuery profileStatsQuery;
        private readonly IProfileQuery profileQuery;
        private readonly ISettingsService settingsService;
        private readonly IFollowUnfollowUserCommand followUnfollowCommand;

        private readonly IAutoCopyQuery autoCopyQuery;
        private readonly NavigateToExecutionSignUpCommand navigateToExecutionSignUpCommand;
        private readonly NavigateToExecutionLinkCommand navigateToExecutionLinkCommand;
        /// <summary>
        /// Each field keeps the latest subscription for its query so OnViewDisappearing can end it.
        /// LoadProfile assigns new ones on every run.
        /// </summary>
        private IDisposable profileSubscription;
        private IDisposable accountReturnHistorySubscription;
        private IDisposable marketsTradedSubscription;
        private IDisposable profitabilitySubscription;
        private IDisposable drawdownSubscription;
        private IDisposable profileStatsSubscription;
        private IDisposable autoCopySubscription;

        /// <summary>
        /// A child view model that receives the same user id in Init and follows this view's appear
        /// and disappear calls.
        /// </summary>
        private BadgesViewModel badges;

        public BadgesViewModel Badges
        {
            get => badges;
            set
            {
                if (Equals(badges, value))
                {
                    return;
                }

                badges = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The stats section of 006's ProfileView (its StatsView) reads this view model's figures (AccountPnl,
        /// AccountReturn, MaxDrawdown, TotalTrades, Min, Max), the names 006's StatsViewModel has too.
        /// </summary>
        public ProfileViewModel Stats => this;

        private bool hasExecutionAccount;

        public bool HasExecutionAccount
        {
            get => hasExecutionAccount;
            set
            {
                if (hasExecutionAccount == value)
                {
                    return;
                }

                hasExecutionAccount = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Dependencies are stored directly in fields, without notifications, except Badges, which
        /// goes through its setter. Each command wraps one private handler. The follow-list, bio
        /// and website commands take a parameter from the binding.
        /// </summary>
        public ProfileViewModel(
            ISettingsService settingsService,
            IFollowUnfollowUserCommand followUnfollowCommand,
            IProfileQuery profileQuery,
            IAccountReturnHistoryQuery accountReturnHistoryQuery,
            IMarketsTradedHistoryQuery marketsTradedHistoryQuery,
            IProfitabilityQuery profitabilityQuery,
            IDrawdownQuery drawdownQuery,
            IProfileStatsQuery profileStatsQuery,
            IAutoCopyQuery autoCopyQuery,
            NavigateToExecutionSignUpCommand navigateToExecutionSignUpCommand,
            NavigateToExecutionLinkCommand navigateToExecutionLinkCommand,
            BadgesViewModel badgesViewModel)
        {
            this.profileQuery = profileQuery;
            this.accountReturnHistoryQuery = accountReturnHistoryQuery;
            this.marketsTradedHistoryQuery = marketsTradedHistoryQuery;
            this.profitabilityQuery = profitabilityQuery;
            this.drawdownQuery = drawdownQuery;
            this.profileStatsQuery = profileStatsQuery;
            this.settingsService = settingsService;
            this.followUnfollowCommand = followUnfollowCommand;
            this.autoCopyQuery = autoCopyQuery;
            this.navigateToExecutionSignUpCommand = navigateToExecutionSignUpCommand;
            this.navigateToExecutionLinkCommand = navigateToExecutionLinkCommand;
            Badges = badgesViewModel;

            followCommand = new AsyncCommand(OnFollow);
            unfollowCommand = new AsyncCommand(OnUnfollow);
            showFollowListCommand = new AsyncCommand<bool>(OnShowFollowList);
            showSignalProvidersCommand = new AsyncCommand(OnShowSignalProvidersCommand);
            showCopiersCommand = new AsyncCommand(OnShowCopiersCommand);
            showGroupsCommand = new AsyncCommand(OnShowGroups);
            openTradesCommand = new AsyncCommand(OnOpenTradesCommand);
            pendingOrdersCommand = new AsyncCommand(OnPendingOrdersCommand);
            closedTradesCommand = new AsyncCommand(OnClosedTradesCommand);
            showAutoCopyCommand = new AsyncCommand(OnAutoCopy);
            showUpdateAutoCopyCommand = new AsyncCommand(OnShowUpdateAutoCopy);
            riskWarningCommand = new AsyncCommand(OnRisk);
            bioCommand = new AsyncCommand<string>(OnBioCommand);
            websiteCommand = new AsyncCommand<string>(OnWebsiteCommand);
            // A plain synchronous Command, because LoadProfile returns void. It reruns the whole
            // load after an error.
            retryCommand = new Xamarin.Forms.Command(LoadProfile);
            factsheetCommand = new AsyncCommand(OnFactsheetCommand);
        }

        #endregion

        /// <summary>
        /// Must run before the view appears, because LoadProfile and every loader return early
        /// while UserId is null or empty. For example, NavObj { UserId = "u1" } makes both this
        /// screen and its badges load for u1.
        /// </summary>
        public void Init(NavObj nav)
        {
            UserId = nav.UserId;
            Badges?.Init(new BadgesViewModel.NavObj {UserId = nav.UserId});
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            Badges?.OnViewAppearing();
            // Loading runs on every appearance, so data is fetched again each time the screen is
            // shown.
            LoadProfile();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            Badges?.OnViewDisappearing();
            // Disposing ends each query subscription, so no result reaches the properties after
            // the view has gone. The null checks cover loaders that returned early for an empty
            // UserId.
            accountReturnHistorySubscription?.Dispose();
            marketsTradedSubscription?.Dispose();
            profitabilitySubscription?.Dispose();
            drawdownSubscription?.Dispose();
            profileStatsSubscription?.Dispose();
            profileSubscription?.Dispose();
            autoCopySubscription?.Dispose();
        }

        /// <summary>
        /// This gate is used by most actions. A non-empty execution provider in settings returns
        /// true at once. Otherwise an action sheet offers linking a broker and, if configured,
        /// signing up; choosing either option starts that navigation. Every path through the sheet
        /// returns false, including cancel, so the calling action stops there.
        /// </summary>
        protected async Task<bool> HasExecutionAccountConnected()
        {
            if (!string.IsNullOrEmpty(settingsService.GetExecutionProvider()))
            {
                return true;
            }


            // The link option is always offered. Sign-up is added only when HasSignUp is set, so
            // the sheet shows one or two options plus cancel.
            var optionList = new List<string>
            {
                Resources.AccountProfileView_BrokerLink,
            };
            if (AppConfig.Settings.HasSignUp)
            {
                optionList.Add(Resources.AccountProfileView_BrokerSignUp);
            }
            var action = await this.DisplayActionSheet(Resources.AccountProfileView_BrokerRequiredTitle, Resources.AccountProfileView_AlertCancel, null,
                optionList.ToArray());

            // The chosen text is matched against the same resource strings used to build the
            // sheet. Any other result, such as cancel, falls through to false.
            if (action == Resources.AccountProfileView_BrokerSignUp)
            {
                await navigateToExecutionSignUpCommand.Execute(this);
                return false;
            }

            if (action == Resources.AccountProfileView_BrokerLink)
            {
                await navigateToExecutionLinkCommand.Execute(this);
            }

            return false;
        }

        /// <summary>
        /// Starts the profile load and the stats loads side by side; none waits for another.
        /// RetryCommand also calls this.
        /// </summary>
        private void LoadProfile()
        {
            GetUserProfile();
            GetUserStats();
        }

        private void GetUserProfile()
        {
            if (string.IsNullOrEmpty(UserId))
            {
                return;
            }

            // SubscribeOn moves the query work to the default scheduler. ObserveOn posts results
            // to the synchronization context current at this call, so the property setters below
            // run on the calling thread's context.
            profileSubscription = profileQuery.Get(UserId)
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(profile =>
                {
                    // A null emission is ignored, leaving whatever values an earlier emission set.
                    if (profile == null)
                    {
                        return;
                    }

                    // A successful emission clears any earlier error flags, for example those set
                    // before a retry.
                    IsNotFound = false;
                    IsError = false;

                    // Replaced by the id the server returns. If it differs, the setter also
                    // notifies IsCurrentUser.
                    UserId = profile.UserId;
                    LastPictureUploaded = profile.LastPictureUploaded;
                    UserProfile = profile;
                    IsDemo = profile.IsDemo;

                    // Title and FullName receive the same joined name.
                    Title = StringExtensions.ConcatFirstNameLastName(profile.FirstName, profile.LastName);
                    // Bio falls back only when the biography is null or empty, so whitespace-only
                    // text is kept. The next three fields also fall back on whitespace. These
                    // placeholder strings matter later, because OnBioCommand and OnWebsiteCommand
                    // skip a tap that passes a placeholder.
                    Bio = !string.IsNullOrEmpty(profile.Biography) ? profile.Biography : Resources.ProfileBio_BioPlaceholder;
                    Website = !string.IsNullOrWhiteSpace(profile.Website) ? profile.Website : Resources.ProfileBio_WebsitePlaceholder;
                    Location = !string.IsNullOrWhiteSpace(profile.Location) ? profile.Location : Resources.ProfileBio_LocationPlaceholder;
                    SecondWebsite = !string.IsNullOrWhiteSpace(profile.LinkedInUsername) ? profile.LinkedInUsername : Resources.ProfileBio_SocialPlaceholder;

                    IsCurrentUserFollowing = profile.IsCurrentUserFollowing;
                    SignalsCount = profile.SignalsCount;
                    CopiersCount = profile.CopiersCount;

                    JoinedDate = profile.JoinedDate.ToNewDisplayDate();
                    FullName = StringExtensions.ConcatFirstNameLastName(profile.FirstName, profile.LastName);
                    FirstName = profile.FirstName;
                    LastName = profile.LastName;
                    FollowerCount = profile.FollowerCount;
                    FollowingCount = profile.FollowingCount;
                    // Only an absolute address becomes a Uri. A null, empty or relative factsheet
                    // URL gives null, which makes IsFactsheetAvailable false.
                    FactsheetUri = Uri.TryCreate(profile.FactsheetUrl, UriKind.Absolute, out var uri) ? uri : null;
                    IsMentor = profile.IsMentor;
                    IsFeeEnabled = profile.IsFeeEnabled;
                    Fee = profile.Fee.GetValueOrDefault();
                    // Copying is switched off on one's own profile. With profile.IsCopyEnabled
                    // true and current user "a", UserId "a" gives false and UserId "b" gives true.
                    // GetAutoCopy may later turn it on.
                    IsCopyEnabled = profile.IsCopyEnabled && settingsService.GetCurrentUserId() != UserId;
                    // Trades are viewable when the signed-in user follows this profile or owns it.
                    // Follow and unfollow adjust this locally afterwards.
                    CanViewTrades = profile.IsCurrentUserFollowing || IsCurrentUser;
                    HasExecutionAccount = profile.HasExecutionAccount;
                }, OnError, () =>
                 {
                     // The auto-copy query starts only once the profile stream completes, so it
                     // uses the UserId taken from the profile. A stream that errors or never
                     // completes leaves CanAutoCopy and CanEditAutoCopy false.
                     GetAutoCopy();
                 });
        }

        private void GetUserStats()
        {
            // Each loader checks UserId itself and keeps its own subscription, so one failing
            // query doesn't stop the others.
            GetUserMarketsTraded();
            GetProfitability();
            GetDrawdown();
            GetLegacyStats();
            GetUserAccountReturnHistory();
        }

        private void GetAutoCopy()
        {
            // Asks about the relation between the signed-in user and the shown user, with the
            // signed-in id first.
            autoCopySubscription = autoCopyQuery.Get(settingsService.GetCurrentUserId(), UserId)
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(autoCopyModel =>
                {
                    // A null model gives CanAutoCopy true and CanEditAutoCopy false, and any model
                    // gives the reverse. Exactly one of the two is true after an emission.
                    CanAutoCopy = autoCopyModel == null;
                    CanEditAutoCopy = autoCopyModel != null;
                }, OnError, () =>
                {
                    // On completion, an IsCopyEnabled already true from the profile is kept.
                    // Otherwise it takes CanEditAutoCopy, so an existing auto-copy turns it on
                    // even when the profile set it false.
                    if (IsCopyEnabled)
                    {
                        return;
                    }

                    IsCopyEnabled = CanEditAutoCopy;
                });
        }

        /// <summary>
        /// Shared error handler for every query subscription; the failing subscription ends after
        /// it. Flags change only while no profile has loaded, so a stats query failing before the
        /// profile arrives sets them too. Example: an HttpRequestException whose message contains
        /// "404" gives IsNotFound true and IsError false, while a timeout gives IsError true.
        /// </summary>
        private void OnError(Exception ex)
        {
            if (UserProfile == null)
            {
                IsNotFound = ex is HttpRequestException request && request.Message.Contains("404");
                IsError = !IsNotFound;
            }

            // Every error is logged, whether or not it changed the flags.
            ex.Log();
        }

        private void GetUserAccountReturnHistory()
        {
            if (string.IsNullOrEmpty(UserId))
            {
                return;
            }

            accountReturnHistorySubscription = accountReturnHistoryQuery.GetByUserId(UserId)
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(history =>
                {
                    // A null sequence becomes an empty list, so the chart gets an empty collection
                    // rather than null.
                    var list = history?.ToList() ?? new List<AccountReturnHistoryModel>();

                    AccountReturnHistory = new ObservableCollection<AccountReturnHistoryModel>(list);
                }, OnError);
        }

        private void GetUserMarketsTraded()
        {
            if (string.IsNullOrEmpty(UserId))
            {
                return;
            }

            marketsTradedSubscription = marketsTradedHistoryQuery.GetByUserId(UserId)
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(markets =>
                {
                    var list = markets?.ToList() ?? new List<MarketTradedModel>();

                    MarketsTraded = new ObservableCollection<MarketTradedModel>(list);
                }, OnError);
        }

        private void GetProfitability()
        {
            if (string.IsNullOrEmpty(UserId))
            {
                return;
            }

            profitabilitySubscription = profitabilityQuery.GetByUserId(UserId)
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(profitability =>
                    {
                        // Only the unrealised figure is read here. A null result resets it to
                        // zero.
                        AccountOpenPnl = profitability?.UnrealisedPnl ?? 0.0m;
                    },
                    OnError);
        }

        private void GetDrawdown()
        {
            if (string.IsNullOrEmpty(UserId))
            {
                return;
            }

            drawdownSubscription = drawdownQuery.GetByUserId(UserId)
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(drawdown =>
                    {
                        // A null result resets the figure to zero rather than keeping the previous
                        // value.
                        MaxDrawdown = drawdown?.MaxDrawdown ?? 0.0m;
                    },
                    OnError);
        }

        private void GetLegacyStats()
        {
            if (string.IsNullOrEmpty(UserId))
            {
                return;
            }

            profileStatsSubscription = profileStatsQuery.GetByUserId(UserId)
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(model =>
                {
                    // Unlike the profitability and drawdown loaders, a null model here is skipped
                    // and the six figures keep their earlier values.
                    if (model is null)
                    {
                        return;
                    }

                    AccountPnl = model.AccountPnl;
                    AccountReturn = model.AccountReturn;
                    AccountCurrencyCode = model.AccountCurrencyCode;
                    TotalTrades = model.TradesLastYear;
                    Min = model.MinTradesPerMonth;
                    Max = model.MaxTradesPerMonth;
                }, OnError);
        }

        /// <summary>
        /// IsBusy makes a second tap during a running action return at once. The steps run in
        /// order: the account gate, the copy-before-follow rule, the follow call, and finally the
        /// local state update.
        /// </summary>
        private async Task OnFollow()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            try
            {
                if (!await HasExecutionAccountConnected())
                {
                    return;
                }

                // When copying is enabled for this profile but no auto-copy exists yet, following
                // is refused with an alert.
                if (IsCopyEnabled && CanAutoCopy)
                {
                    await this.DisplayAlert(Resources.ProfileViewModel_MustCopyToFollow_Title,
                        Resources.ProfileViewModel_MustCopyToFollow_Body, Resources.AlertMessage_OK);
                    return;
                }

                await followUnfollowCommand.Execute(UserId, true);

                // Counts are adjusted locally instead of reloaded. For example, 10 followers
                // becomes 11 until the next appearance fetches the server value.
                FollowerCount++;
                IsCurrentUserFollowing = true;
                CanViewTrades = true;
            }
            catch (NotAllowedToFollowException)
            {
                // This specific exception is caught before the general one, which would otherwise
                // take it. The user may open the profile's group list instead.
                var shouldViewGroups = await this.DisplayAlert(Resources.Follow_NotAllowed_Title,
                    Resources.ViewProfileView_Error_Follow_NotAllowed, Resources.AlertMessage_ViewGroups, Resources.AlertMessage_Cancel);

                if (!shouldViewGroups)
                {
                    return;
                }

                // Declining leaves state unchanged. Accepting marks trades viewable and opens the
                // group list with this user's id and first name.
                CanViewTrades = true;
                var details = new GroupListViewModel.NavObj {UserId = UserId, UserFirstName = FirstName};
                await this.Show<GroupListViewModel>(details);
            }
            catch (Exception)
            {
                await this.DisplayAlert(Resources.AlertMessage_ErrorTitle, Resources.ViewProfileView_Error_Follow,
                Resources.AlertMessage_OK);
            }
            finally
            {
                // Runs on every path, including early returns and handled exceptions, so the busy
                // flag can't stay set.
                IsBusy = false;
            }
        }

        private async Task OnUnfollow()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            try
            {
                // Unlike following, unfollowing skips the execution-account gate.
                await followUnfollowCommand.Execute(UserId, false);

                FollowerCount--;
                IsCurrentUserFollowing = false;
                // The owner keeps trade access after unfollowing, since CanViewTrades also covers
                // one's own profile.
                if (!IsCurrentUser)
                {
                    CanViewTrades = false;
                }
            }
            catch (Exception ex)
            {
                await this.DisplayAlert(Resources.AlertMessage_ErrorTitle, Resources.ViewProfileView_Error_Unfollow,
                    Resources.AlertMessage_OK);
                ex.Log();
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// The bound flag chooses the list. True checks FollowingCount, false checks FollowerCount,
        /// and the flag is passed on unchanged as Following.
        /// </summary>
        private async Task OnShowFollowList(bool following)
        {
            if (IsBusy)
            {
                return;
            }

            if (string.IsNullOrEmpty(UserId))
            {
                return;
            }

            IsBusy = true;

            try
            {
                if (!await HasExecutionAccountConnected())
                {
                    return;
                }

                // An empty list isn't opened. With following true and FollowingCount 0, or false
                // and FollowerCount 0, the method returns after the account gate has already run.
                if (following && FollowingCount == 0)
                {
                    return;
                }

                if (!following && FollowerCount == 0)
                {
                    return;
                }

                var details = new FollowListViewModel.NavObj
                {
                    UserId = UserId,
                    Following = following
                };
                await this.Show<FollowListViewModel>(details);
            }
            catch (Exception e)
            {
                e.Log();
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Differs from the copiers handler only in IsSignals. There is no catch, so an exception
        /// leaves the handler after finally has reset IsBusy.
        /// </summary>
        private async Task OnShowSignalProvidersCommand()
        {
            if (IsBusy)
            {
                return;
            }

            if (string.IsNullOrEmpty(UserId))
            {
                return;
            }

            IsBusy = true;

            try
            {
                if (!await HasExecutionAccountConnected())
                {
                    return;
                }

                var details = new SignalsOrCopiersViewModel.NavObj
                {
                    UserId = UserId,
                    IsSignals = true
                };
                await this.Show<SignalsOrCopiersViewModel>(details);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task OnShowCopiersCommand()
        {
            if (IsBusy)
            {
                return;
            }

            if (string.IsNullOrEmpty(UserId))
            {
                return;
            }

            IsBusy = true;

            try
            {
                if (!await HasExecutionAccountConnected())
                {
                    return;
                }

                var details = new SignalsOrCopiersViewModel.NavObj
                {
                    UserId = UserId,
                    IsSignals = false
                };
                await this.Show<SignalsOrCopiersViewModel>(details);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task OnShowGroups()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            try
            {
                if (!await HasExecutionAccountConnected())
                {
                    return;
                }

                // The owner gets their own groups page with no arguments. Anyone else's groups
                // page receives the shown user's id and first name.
                if (IsCurrentUser)
                {
                    await this.Show<MyGroupsListViewModel>();
                    return;
                }

                var details = new GroupListViewModel.NavObj
                {
                    UserId = UserId,
                    UserFirstName = FirstName
                };
                await this.Show<GroupListViewModel>(details);
            }
            catch (Exception e)
            {
                e.Log();
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task OnOpenTradesCommand()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            try
            {
                if (!await HasExecutionAccountConnected())
                {
                    return;
                }

                // The owner sees their own open positions page. For any other profile, the shown
                // user's id is passed to the profile variant; the pending and closed handlers
                // below follow the same split.
                if (IsCurrentUser)
                {
                    await this.Show<OpenViewModel>();
                }
                else
                {
                    await this.Show<ProfileOpenPositionViewModel>(UserId);
                }
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task OnPendingOrdersCommand()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            try
            {
                if (!await HasExecutionAccountConnected())
                {
                    return;
                }

                if (IsCurrentUser)
                {
                    await this.Show<PendingViewModel>();
                }
                else
                {
                    await this.Show<ProfileOrderViewModel>(UserId);
                }
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task OnClosedTradesCommand()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            try
            {
                if (!await HasExecutionAccountConnected())
                {
                    return;
                }

                if (IsCurrentUser)
                {
                    await this.Show<ClosedViewModel>();
                }
                else
                {
                    await this.Show<ProfileClosedPositionViewModel>(UserId);
                }
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task OnAutoCopy()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            try
            {
                if (!await HasExecutionAccountConnected())
                {
                    return;
                }

                var currentUserId = settingsService.GetCurrentUserId();
                // Loads the signed-in user's profile, not the shown one, to check suitability.
                // Awaiting the observable yields its last value, and an empty sequence throws into
                // the catch below.
                var userProfile = await profileQuery.Get(currentUserId);
                IsBusy = true;

                // With opt-in suitability on, an unsuitable user is sent to the suitability flow
                // as a non-signal-provider instead of copying. Otherwise, or with the setting off,
                // the create page opens only while CanAutoCopy is true; if it is false, nothing is
                // shown.
                if (AppConfig.Settings.IsOptInSuitability)
                {
                    if (!userProfile.IsSuitable)
                    {
                        var navObj = new SuitabilityViewModel.NavObj
                        {
                            UserId = settingsService.GetCurrentUserId(),
                            IsSignalProvider = false,
                        };
                        await this.Show<SuitabilityViewModel>(navObj);
                    }
                    else
                    {
                        if (CanAutoCopy)
                        {
                            await this.Show<CreateAutoCopyViewModel>(new CreateAutoCopyViewModel.NavObj
                            {
                                FullName = FullName,
                                UserId = UserId
                            });
                        }
                    }
                }
                else
                {
                    if (CanAutoCopy)
                    {
                        await this.Show<CreateAutoCopyViewModel>(new CreateAutoCopyViewModel.NavObj
                        {
                            FullName = FullName,
                            UserId = UserId
                        });
                    }
                }
            }
            catch (Exception)
            {
                // Any failure here, including the profile query or navigation, ends in the same
                // auto-copy error alert.
                await this.DisplayAlert(Resources.AutoCopyView_Error_Title, Resources.AutoCopyView_Error_Description,
                    Resources.AlertMessage_OK);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task OnShowUpdateAutoCopy()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            try
            {
                // Only an existing auto-copy can be updated. The update page receives this profile
                // as the signal provider.
                if (!CanEditAutoCopy)
                {
                    return;
                }

                await this.Show<UpdateAutoCopyViewModel>(new UpdateAutoCopyViewModel.NavObj
                {
                    SignalProviderName = FullName,
                    SignalProviderUserId = UserId
                });
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task OnRisk()
        {
            // Not guarded by IsBusy, so it can show while another action runs.
            await this.DisplayAlert(Resources.RiskWarning_Title, Resources.RiskWarning_Message, Resources.AlertMessage_Close);
        }

        private static async Task OnBioCommand(string url)
        {
            // don't tap when no url is added.
            if (url == Resources.ProfileBio_SocialPlaceholder)
            {
                return;
            }

            // fix url for launcher
            if (!url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) && !url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                url = "https://" + url;
            }

            if (Uri.TryCreate(url, UriKind.Absolute, out var uri))
            {
                await Launcher.TryOpenAsync(uri);
            }
        }

        /// <summary>
        /// Follows the same steps as OnBioCommand, but compares against the website placeholder
        /// that Website falls back to during profile load.
        /// </summary>
        private static async Task OnWebsiteCommand(string url)
        {
            // don't tap when no url is added.
            if (url == Resources.ProfileBio_WebsitePlaceholder)
            {
                return;
            }

            // fix url for launcher
            if (!url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) && !url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                url = "https://" + url;
            }

            if (Uri.TryCreate(url, UriKind.Absolute, out var uri))
            {
                await Launcher.TryOpenAsync(uri);
            }
        }

        private async Task OnFactsheetCommand()
        {
            // The null check comes before the busy check, so a missing factsheet never touches
            // IsBusy.
            if (FactsheetUri == null)
            {
                return;
            }

            if (IsBusy)
            {
                return;
            }

            try
            {
                IsBusy = true;

                await Launcher.TryOpenAsync(FactsheetUri);
            }
            catch (Exception)
            {
                // Launcher exceptions end the command quietly, and finally still resets IsBusy
                // after this return.
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region Navigation

        /// <summary>
        /// Navigation argument for Init. The user id is its only input.
        /// </summary>
        public class NavObj
        {
            public string UserId { get; set; }
        }

        #endregion
    }
}
