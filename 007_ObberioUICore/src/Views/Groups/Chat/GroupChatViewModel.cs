/*
 * Backs a group chat screen. It pages the group's messages from a query, adds date separators and
 * an unread marker, and merges them into a sorted collection of message view models. The group's
 * own record sets the member's posting rights and the page state. On appearing, it first reads the
 * last displayed message id, then loads the group and a page of messages, then listens for group
 * and message pushes. Each push triggers another refresh. When a load completes, it reports the
 * newest message as displayed, refreshes the filter banner, resubscribes live prices for open
 * trades, and downloads missing media thumbnails. On disappearing, it tears the subscriptions
 * down.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmHelpers;
using Obberio.Domain;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.DomainEntities.GroupChat;
using Obberio.Domain.DomainEntities.GroupChat.Interfaces;
using Obberio.Domain.Enums;
using Obberio.Domain.Extensions;
using Obberio.Domain.Logging;
using Obberio.Domain.Queries;
using Obberio.Domain.Streaming;
using Obberio.UI.Core.Behaviors;
using Obberio.UI.Core.Collections;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Interactions;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.PageViewsAndPageViewModels.GroupsSubPageViews;
using Obberio.UI.Core.Views.Groups.Edit;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Services;
using Obberio.UI.Core.StreamRecorders;
using Obberio.UI.Core.Streams;
using Obberio.UI.Core.Views.Activity.Feed;
using Obberio.UI.Core.Views.Activity.Groups.Chat;
using Obberio.UI.Core.Views.Profile;
using Obberio.UI.Core.Views.Trade.List;
using Obberio.UI.Core.Views.UniversalTrade;
using Obberio.UI.Models;
using Xamarin.Essentials;
using Xamarin.Forms;
using Group = Obberio.Domain.DomainEntities.GroupChat.Group;
using GroupMember = Obberio.Domain.DomainEntities.GroupChat.GroupMember;
using Interaction = Obberio.UI.Interactions.Interaction;

namespace Obberio.UI.Core.Views.Groups.Chat
{
    /// <summary>
    /// View model for one group's chat page. The caller must call Init before the view appears,
    /// because every query here is keyed on GroupId, and IsCurrentUser depends on the user id read
    /// there. It also serves as the IActionableTrade for trade cards, which is why it exposes the
    /// trade-card command properties.
    /// </summary>
    public class GroupChatViewModel : BaseViewModel, IActionableTrade
    {
        /// <summary>
        /// Number of messages requested per query. It is also the threshold in Messages_OnNext: a
        /// refresh returning fewer items than this is taken to have read back every placeholder
        /// still stored.
        /// </summary>
        private const int pageSize = 20;

        private bool _hasLeaderboard;
        /// <summary>
        /// Latest price update per market id, overwritten by each update for that market in
        /// Prices_OnNext.
        /// </summary>
        private readonly ConcurrentDictionary<string, PriceUpdateModel> _lastUpdate;
        private readonly ISettingsService settingsService;
        private readonly IGroupChatMessagesQuery groupMessagesQuery;
        private readonly IGroupQuery groupQuery;
        private readonly IPhotoService photoService;
        private readonly ISendMessageCommand sendMessageCommand;
        private readonly IDeleteUnsentMessageCommand deleteUnsentMessageCommand;
        private readonly IGroupsUpdateListener groupsUpdateListener;
        /// <summary>
        /// Matches view models to incoming chat items by ChatMsgId, calls CreateMessage for new ids
        /// and UpdateMessage for known ones, and uses the client sending time of each side as the
        /// ordering key.
        /// </summary>
        private readonly ObservableMessagesCollectionMerger<BaseChatViewModel, IChatItem, string, DateTime?> _messageMerger;
        private readonly IGroupFiltersQuery groupFiltersQuery;
        private readonly IEventMessageProvider eventMessageProvider;
        private readonly IGroupDisplayedToQuery groupDisplayedToQuery;
        private readonly IDebugLogger debugLogger;
        private readonly IGroupStream groupStream;
        private readonly IPriceStream priceStream;
        /// <summary>
        /// Read once in Init. Every IsCurrentUser comparison uses it, including the trade cards'
        /// current-user flag.
        /// </summary>
        private string currentUserId;
        private Group _group;
        /// <summary>
        /// Id the server last recorded as displayed. It is seeded on appearing and replaced by
        /// SendDisplayedMessage. AddLastReadMessageEntry uses it to place the unread marker.
        /// </summary>
        private string lastDisplayedMessageId;
        private IAppLinkEntry appLink;
        /// <summary>
        /// Live price subscription for the markets in subscribedMarketIds. It is replaced on each
        /// completed load and disposed on disappearing.
        /// </summary>
        private IDisposable priceSubscription;
        private IDisposable groupUpdateSubscription;
        private IDisposable groupSubscription;
        private IDisposable messagesSubscription;
        private IDisposable groupMessageUpdateSubscription;
        /// <summary>
        /// Count from the last filter query. It picks between the single-filter and multi-filter
        /// banner texts.
        /// </summary>
        private int numberOfFiltersApplied;
        private static readonly TimeSpan PriceUpdateBufferMaxInterval = TimeSpan.FromSeconds(2);

        private Command<BaseMessageViewModel> ErrorTappedCommand;
        private Command<BaseMessageViewModel> FromTappedCommand;
        private Command<MediaMessageViewModel> MediaImageTappedCommand;
        /// <summary>
        /// True only from Init until the first completed load or the first pushed update. While it
        /// is true, AddLastReadMessageEntry may insert the unread marker, so the marker appears on
        /// the first page only.
        /// </summary>
        private bool isNewMessageEnabled;
        /// <summary>
        /// Direction of the most recent RefreshMessages call. Messages_OnNext reads it to prune
        /// placeholders, and the merger reads it when merging the returned page.
        /// </summary>
        private ScrollDirection scrollDirection;
        /// <summary>
        /// Sequential thumbnail downloads started by ImageLoadWorkaround. It is disposed before
        /// each new batch and on disappearing, which drops any downloads still pending.
        /// </summary>
        private IDisposable imageLoadSubscription;

        public ICommand CameraCommand { get; }
        public ICommand TradeCommand { get; }
        public ICommand SendMsgCommand { get; }
        public ICommand GroupInfoCommand { get; }
        public ICommand LeaderboardCommand { get; }
        public ICommand LoadPreviousCommand { get; }
        public ICommand RetryCommand { get; }
        public ICommand GroupWallFilterCommand { get; }
        private ICommand actionCommand;
        public ICommand ActionCommand
        {
            get => actionCommand;

            set
            {
                if (object.Equals(actionCommand, value))
                {
                    return;
                }

                actionCommand = value;
                OnPropertyChanged(nameof(ActionCommand));
            }
        }

        private ICommand onTapCommand;
        public ICommand OnTapCommand
        {
            get => onTapCommand;

            set
            {
                if (object.Equals(onTapCommand, value))
                {
                    return;
                }

                onTapCommand = value;
                OnPropertyChanged(nameof(OnTapCommand));
            }
        }

        private ICommand nextPageCommand;
        public ICommand NextPageCommand
        {
            get => nextPageCommand;

            set
            {
                if (object.Equals(nextPageCommand, value))
                {
                    return;
                }

                nextPageCommand = value;
                OnPropertyChanged(nameof(NextPageCommand));
            }
        }

        private ICommand marketCommand;
        public ICommand MarketCommand
        {
            get => marketCommand;

            set
            {
                if (object.Equals(marketCommand, value))
                {
                    return;
                }

                marketCommand = value;
                OnPropertyChanged(nameof(MarketCommand));
            }
        }

        private ICommand editCommand;
        public ICommand EditCommand
        {
            get => editCommand;

            set
            {
                if (object.Equals(editCommand, value))
                {
                    return;
                }

                editCommand = value;
                OnPropertyChanged(nameof(EditCommand));
            }
        }

        private ICommand closeCommand;
        public ICommand CloseCommand
        {
            get => closeCommand;

            set
            {
                if (object.Equals(closeCommand, value))
                {
                    return;
                }

                closeCommand = value;
                OnPropertyChanged(nameof(CloseCommand));
            }
        }

        private ICommand copyCommand;
        public ICommand CopyCommand
        {
            get => copyCommand;

            set
            {
                if (object.Equals(copyCommand, value))
                {
                    return;
                }

                copyCommand = value;
                OnPropertyChanged(nameof(CopyCommand));
            }
        }

        private ICommand inverseCommand;
        public ICommand InverseCommand
        {
            get => inverseCommand;

            set
            {
                if (object.Equals(inverseCommand, value))
                {
                    return;
                }

                inverseCommand = value;
                OnPropertyChanged(nameof(InverseCommand));
            }
        }

        private ICommand detailCommand;
        public ICommand DetailCommand
        {
            get => detailCommand;

            set
            {
                if (object.Equals(detailCommand, value))
                {
                    return;
                }

                detailCommand = value;
                OnPropertyChanged(nameof(DetailCommand));
            }
        }

        private ICommand moreCommand;
        public ICommand MoreCommand
        {
            get => moreCommand;

            set
            {
                if (object.Equals(moreCommand, value))
                {
                    return;
                }

                moreCommand = value;
                OnPropertyChanged(nameof(MoreCommand));
            }
        }

        private ICommand shareCommand;
        public ICommand ShareCommand
        {
            get => shareCommand;

            set
            {
                if (object.Equals(shareCommand, value))
                {
                    return;
                }

                shareCommand = value;
                OnPropertyChanged(nameof(ShareCommand));
            }
        }

        private ICommand likeCommand;
        public ICommand LikeCommand
        {
            get => likeCommand;

            set
            {
                if (object.Equals(likeCommand, value))
                {
                    return;
                }

                likeCommand = value;
                OnPropertyChanged(nameof(LikeCommand));
            }
        }

        private ICommand commentCommand;
        public ICommand CommentCommand
        {
            get => commentCommand;

            set
            {
                if (object.Equals(commentCommand, value))
                {
                    return;
                }

                commentCommand = value;
                OnPropertyChanged(nameof(CommentCommand));
            }
        }

        public Interaction ScrollToBottomInteraction { get; }
        public Interaction ScrollToNewMessagesInteraction { get; }
        public Interaction OnTapInteraction { get; }

        private string filterText;
        public string FilterText
        {
            get => filterText;

            set
            {
                if (string.Equals(filterText, value, StringComparison.Ordinal))
                {
                    return;
                }

                filterText = value;
                OnPropertyChanged(nameof(FilterText));
            }
        }

        private string groupId;
        public string GroupId
        {
            get => groupId;

            private set
            {
                if (string.Equals(groupId, value, StringComparison.Ordinal))
                {
                    return;
                }

                groupId = value;
                OnPropertyChanged(nameof(GroupId));
            }
        }

        private string groupName;
        public string GroupName
        {
            get => groupName;

            private set
            {
                if (string.Equals(groupName, value, StringComparison.Ordinal))
                {
                    return;
                }

                groupName = value;
                OnPropertyChanged(nameof(GroupName));
            }
        }

        private string textToSend;
        public string TextToSend
        {
            get => textToSend;

            set
            {
                if (string.Equals(textToSend, value, StringComparison.Ordinal))
                {
                    return;
                }

                textToSend = value;
                OnPropertyChanged(nameof(TextToSend));
            }
        }

        private bool isAbleToSend = true;
        public bool IsAbleToSend
        {
            get => isAbleToSend;

            private set
            {
                if (isAbleToSend == value)
                {
                    return;
                }

                isAbleToSend = value;
                OnPropertyChanged(nameof(IsAbleToSend));
            }
        }

        private bool isLoadingMessages;
        public bool IsLoadingMessages
        {
            get => isLoadingMessages;
            set
            {
                if (isLoadingMessages == value)
                {
                    return;
                }

                isLoadingMessages = value;
                OnPropertyChanged(nameof(IsLoadingMessages));
            }
        }

        /// <summary>
        /// Starts true and is cleared after the first message batch is handled, whether that batch
        /// was empty or failed inside the handler.
        /// </summary>
        private bool isInitialLoad = true;

        public bool IsInitialLoad
        {
            get => isInitialLoad;
            set
            {
                if (isInitialLoad == value)
                {
                    return;
                }

                isInitialLoad = value;
                OnPropertyChanged(nameof(IsInitialLoad));
            }
        }

        /// <summary>
        /// Set false by Init and recomputed after each merge from whether the oldest-reached event
        /// is present. OnLoadPrevious does nothing while it is false.
        /// </summary>
        private bool isPreviousMessagesAvailable;

        public bool IsPreviousMessagesAvailable
        {
            get => isPreviousMessagesAvailable;

            private set
            {
                if (isPreviousMessagesAvailable == value)
                {
                    return;
                }

                isPreviousMessagesAvailable = value;
                OnPropertyChanged(nameof(IsPreviousMessagesAvailable));
            }
        }

        private bool showPage = true;

        public bool ShowPage
        {
            get => showPage;

            set
            {
                if (showPage == value)
                {
                    return;
                }

                showPage = value;
                OnPropertyChanged(nameof(ShowPage));
            }
        }

        private bool isPaid;

        public bool IsPaid
        {
            get => isPaid;

            set
            {
                if (isPaid == value)
                {
                    return;
                }

                isPaid = value;
                OnPropertyChanged(nameof(IsPaid));
            }
        }

        private bool tradesOnly;

        public bool TradesOnly
        {
            get => tradesOnly;

            set
            {
                if (tradesOnly == value)
                {
                    return;
                }

                tradesOnly = value;
                OnPropertyChanged(nameof(TradesOnly));
            }
        }

        private bool isGroupFilterOn;

        public bool IsGroupFilterOn
        {
            get => isGroupFilterOn;

            set
            {
                if (isGroupFilterOn == value)
                {
                    return;
                }

                isGroupFilterOn = value;
                OnPropertyChanged(nameof(IsGroupFilterOn));
            }
        }

        /// <summary>
        /// The setter also raises IsMediaNotAllowed, because that property is derived from this
        /// flag and IsTradingAllowed.
        /// </summary>
        private bool isMediaMessagingAllowed;
        public bool IsMediaMessagingAllowed
        {
            get => isMediaMessagingAllowed;
            set
            {
                if (isMediaMessagingAllowed == value)
                {
                    return;
                }

                isMediaMessagingAllowed = value;
                OnPropertyChanged(nameof(IsMediaNotAllowed));
                OnPropertyChanged(nameof(IsMediaMessagingAllowed));
            }
        }

        /// <summary>
        /// The trading flag also feeds IsMediaNotAllowed, so its setter notifies both names.
        /// </summary>
        private bool isTradingAllowed = true;
        public bool IsTradingAllowed
        {
            get => isTradingAllowed;
            set
            {
                if (isTradingAllowed == value)
                {
                    return;
                }

                isTradingAllowed = value;
                OnPropertyChanged(nameof(IsMediaNotAllowed));
                OnPropertyChanged(nameof(IsTradingAllowed));
            }
        }

        private bool isTextMessagingAllowed = true;
        public bool IsTextMessagingAllowed
        {
            get => isTextMessagingAllowed;
            set
            {
                if (isTextMessagingAllowed == value)
                {
                    return;
                }

                isTextMessagingAllowed = value;
                OnPropertyChanged(nameof(IsTextMessagingAllowed));
            }
        }

        /// <summary>
        /// True only when the member can neither post media nor trade, that is, when the action
        /// sheet in OnAction would offer no options.
        /// </summary>
        public bool IsMediaNotAllowed => !IsMediaMessagingAllowed && !IsTradingAllowed;

        /// <summary>
        /// Changing this re-evaluates LeaderboardCommand, whose CanExecute reads this flag together
        /// with ShowPage.
        /// </summary>
        public bool HasLeaderboard
        {
            get => _hasLeaderboard;

            set
            {
                if (_hasLeaderboard != value)
                {
                    _hasLeaderboard = value;
                    OnPropertyChanged(nameof(HasLeaderboard));

                    (LeaderboardCommand as Command)?.ChangeCanExecute();
                }
            }
        }

        /// <summary>
        /// All chat rows, kept ordered by the comparer. Several methods read the first element as
        /// the newest row: the refresh start time, the displayed-message report, and the
        /// pushed-update handlers.
        /// </summary>
        public MergebleSortableObservableCollection<BaseChatViewModel> Messages { get; } =
            new MergebleSortableObservableCollection<BaseChatViewModel>(new GroupMessageEventDateTimeComparer());

        /// <summary>
        /// Last start time chosen by OnLoadPrevious. It defaults to the creation time of this view
        /// model.
        /// </summary>
        private DateTime fromTimestamp = DateTime.UtcNow;
        /// <summary>
        /// Markets the price stream was last asked for. UnsubscribePrices compares against it to
        /// decide which ids to drop.
        /// </summary>
        private List<string> subscribedMarketIds = new List<string>();

        /// <summary>
        /// Stores the services and builds the merger, interactions and commands. Most command
        /// CanExecute checks read IsBusy. GroupInfo and Leaderboard also need ShowPage, and they
        /// are refreshed explicitly when the group loads or fails.
        /// </summary>
        public GroupChatViewModel(
            IGroupChatMessagesQuery groupMessagesQuery,
            IGroupQuery groupQuery,
            IPhotoService photoService,
            ISendMessageCommand sendMessageCommand,
            IDeleteUnsentMessageCommand deleteUnsentMessageCommand,
            IGroupsUpdateListener groupsUpdateListener,
            ISettingsService settingsService,
            IGroupFiltersQuery groupFiltersQuery,
            IEventMessageProvider eventMessageProvider,
            IGroupDisplayedToQuery groupDisplayedToQuery,
            IDebugLogger debugLogger,
            IGroupStream groupStream,
            IPriceStream priceStream)
        {
            this.groupMessagesQuery = groupMessagesQuery;
            this.groupQuery = groupQuery;
            this.photoService = photoService;
            this.sendMessageCommand = sendMessageCommand;
            this.deleteUnsentMessageCommand = deleteUnsentMessageCommand;
            this.groupsUpdateListener = groupsUpdateListener;
            this.settingsService = settingsService;
            this.groupFiltersQuery = groupFiltersQuery;
            this.eventMessageProvider = eventMessageProvider;
            this.debugLogger = debugLogger;
            this.groupDisplayedToQuery = groupDisplayedToQuery;
            this.groupStream = groupStream;
            this.priceStream = priceStream;

            // The merger gets two id selectors (view model side and item side), the factory and
            // update callbacks, and two timestamp selectors used to position rows.
            _messageMerger = new ObservableMessagesCollectionMerger<
                BaseChatViewModel,
                IChatItem,
                string,
                DateTime?
            >(
                _ => _.ChatItem.ChatMsgId,
                _ => _.ChatMsgId,
                CreateMessage,
                UpdateMessage,
                vm => vm.ChatItem.ClientMsgSendingDateTimeUtc,
                m => m.ClientMsgSendingDateTimeUtc
            );
              // Concurrent map, keyed by market id.
              _lastUpdate = new ConcurrentDictionary<string, PriceUpdateModel>();

            ScrollToBottomInteraction = new Interaction();
            ScrollToNewMessagesInteraction = new Interaction();
            OnTapInteraction = new Interaction();

            CameraCommand = new Command(
                async () => { await OnCamera(); },
                () => !IsBusy
            );

            TradeCommand = new Command(
                async () => { await OnTrade(); },
                () => !IsBusy
            );
            
            SendMsgCommand = new Command(
                async () => { await OnSend(); },
                () => !IsBusy
            );

            GroupInfoCommand = new Command(
                async () => { await OnGroupInfo(); },
                () => !IsBusy && ShowPage
            );

            // Takes the synchronous OnLoadPrevious directly. It returns early unless older
            // messages exist and the page is not busy.
            LoadPreviousCommand = new Command(
                OnLoadPrevious,
                () => !IsBusy
            );

            LeaderboardCommand = new Command(
                async () => { await OnLeaderboard(); },
                () => HasLeaderboard && ShowPage
            );

            // No CanExecute predicate. OnRetryLoad guards itself with IsBusy instead.
            RetryCommand = new Command(OnRetryLoad);
                        
            // Per-row commands created once and handed to every message view model made by the
            // factory methods, so all rows share these instances.
            ErrorTappedCommand = new Command<BaseMessageViewModel>(async vm => { await OnErrorTapped(vm); });
            FromTappedCommand = new Command<BaseMessageViewModel>(async vm => { await OnFromTapped(vm); });
            MediaImageTappedCommand = new Command<MediaMessageViewModel>(async vm => { await OnMediaImageTapped(vm); });                        

            // The action sheet and tap commands go through the property setters, which raise
            // change notifications.
            ActionCommand = new Command(OnAction);
            OnTapCommand = new Command(OnTap);

            // Fills in the trade-card command properties that the IActionableTrade contract
            // exposes.
            this.SetupActionCommands();
        }

        /// <summary>
        /// Must run before OnViewAppearing. It fixes the group this page shows, re-enables the
        /// unread marker for the next first load, and resets paging availability until a merge
        /// recomputes it.
        /// </summary>
        public void Init(NavParameter nav)
        {
            isNewMessageEnabled = true;
            GroupId = nav.GroupId;
            GroupName = nav.GroupName;
            IsPreviousMessagesAvailable = false;
            currentUserId = settingsService.GetCurrentUserId();
        }

        /// <summary>
        /// Loads the last displayed id first and only then, in the completion callback, loads the
        /// group and messages. That order ensures AddLastReadMessageEntry sees the id when the
        /// first page arrives. The first appearance loads the newest page; later appearances
        /// refresh from the top row.
        /// </summary>
        public override void OnViewAppearing()
        {
            base.OnViewAppearing();

            // The async query runs off the UI thread. Results are marshalled back to the context
            // captured here, which is the UI context when the view calls this.
            groupDisplayedToQuery
                .GetByGroupId(GroupId)
                .ToObservable()
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(
                    id =>
                    {
                        lastDisplayedMessageId = id;
                    },
                    () =>
                    {
                        // Group loading and message loading are started in parallel. Message view
                        // models created before the group arrives get contact-based defaults in
                        // SetBaseMessageProperties.
                        GetGroup();

                        if (!Messages.Any())
                        {
                            RefreshMessages(DateTime.UtcNow, ScrollDirection.Down);
                        }
                        else
                        {
                            // On a later appearance, the refresh starts from the newest shown
                            // message with no scroll direction, so newer items merge in.
                            RefreshMessages(Messages.First().ChatItem.ClientMsgSendingDateTimeUtc.GetValueOrDefault(), ScrollDirection.None);
                        }

                        // Starts push listening only after the first refresh is issued. Pushes
                        // that arrive while that refresh is loading are ignored by the handlers.
                        SubscribeToGroupUpdates();
                    }
                );
        }

        /// <summary>
        /// Releases everything OnViewAppearing and the completed loads set up: thumbnail downloads,
        /// push listeners, the app link flag, every subscribed price market, and the server-side
        /// group stream.
        /// </summary>
        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();

            imageLoadSubscription?.Dispose();
            UnsubscribeGroupUpdates();

            if (appLink !=null)
                appLink.IsLinkActive = false;
            // Passing an empty keep-list makes UnsubscribePrices drop every market in
            // subscribedMarketIds.
            UnsubscribePrices(new List<string>());

            // Fire-and-forget call on a background scheduler. The error callback is empty, so a
            // failed unsubscribe is ignored.
            groupStream
                .UnsubscribeAsync(GroupId)
                .ToObservable()
                .SubscribeOn(Scheduler.Default)
                .Subscribe(
                    _ =>
                    {
                        debugLogger.WriteLine("Unsubscribed to group updates");
                    },
                    _ =>
                    {
                    }
                );
        }

        /// <summary>
        /// Replaces any running group query with a new one. It runs on appearing, on retry, and
        /// whenever an unrecognised event row is created. Results and errors arrive on the UI
        /// context.
        /// </summary>
        private void GetGroup()
        {
            groupSubscription?.Dispose();

            groupSubscription = groupQuery.GetByGroupId(GroupId)
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(
                    Group_OnNext,
                    Group_OnError
                );
        }

        /// <summary>
        /// Stores the group for contact lookups, then updates name, leaderboard and rights. If the
        /// current user is not among the contacts, it returns after storing the group, so the page
        /// state and rights keep their previous values.
        /// </summary>
        private void Group_OnNext(Group group)
        {
            _group = group;

            // Membership is matched by user id against the id read in Init.
            var groupMember = group.Contacts.FirstOrDefault(gm => IsCurrentUser(gm.UserId));
            if (groupMember == null) { return; }
  
            GroupName = group?.Name;
            HasLeaderboard = group.HasLeaderboard;

            SetGroupMemberRights(group, groupMember);

            GroupLoadSuccess();
        }

        /// <summary>
        /// Switches the page to the error state unless messages are already showing, then logs the
        /// exception.
        /// </summary>
        private void Group_OnError(Exception ex)
        {
            GroupLoadError();
            ex.Log();
        }

        /// <summary>
        /// Shows the page and re-evaluates the two commands whose CanExecute depends on ShowPage.
        /// </summary>
        private void GroupLoadSuccess()
        {
            ShowPage = true;

            (LeaderboardCommand as Command)?.ChangeCanExecute();
            (GroupInfoCommand as Command)?.ChangeCanExecute();
        }

        /// <summary>
        /// A failed group load hides the page only when there is nothing to show. With rows already
        /// present, it behaves as a successful load.
        /// </summary>
        private void GroupLoadError()
        {
            if (Messages != null && Messages.Any())
            {
                GroupLoadSuccess();
                return;
            }

            ShowPage = false;

            (LeaderboardCommand as Command)?.ChangeCanExecute();
            (GroupInfoCommand as Command)?.ChangeCanExecute();
        }

        /// <summary>
        /// ViewOnly blocks media for non-admins, and all other restriction types allow it.
        /// </summary>
        private void SetGroupMemberRights(Group group, GroupMember groupMember)
        {
            this.IsMediaMessagingAllowed =
                groupMember.Role == GroupRole.Admin ||
                group.GroupRestrictionType != GroupRestrictionType.ViewOnly;

            // FullEngagement lets everyone trade. ViewOnly and AdminEngagement let only admins
            // trade. Any other type allows no trading.
            this.IsTradingAllowed =
                group.GroupRestrictionType == GroupRestrictionType.FullEngagement ||
                (group.GroupRestrictionType == GroupRestrictionType.ViewOnly ||
                group.GroupRestrictionType == GroupRestrictionType.AdminEngagement) && groupMember.Role == GroupRole.Admin;

            // Text is allowed unless the restriction is ViewOnly, and under that
            // restriction admins may still send text.
            this.IsTextMessagingAllowed =
                group.GroupRestrictionType != GroupRestrictionType.ViewOnly ||
                (group.GroupRestrictionType == GroupRestrictionType.ViewOnly && groupMember.Role == GroupRole.Admin) ||
                (group.GroupRestrictionType == GroupRestrictionType.AdminEngagement && groupMember.Role == GroupRole.Admin);
        }

        /// <summary>
        /// Starts one paged query for this group from the given time and direction, replacing any
        /// query still running. Down is used both for the first page from now and for older pages
        /// from the oldest shown message. None is used to re-read from the top row after a push.
        /// </summary>
        private void RefreshMessages(DateTime timestamp, ScrollDirection refreshDirection)
        {
            scrollDirection = refreshDirection;

            // A refresh reads back to the oldest placeholder shown, whose send may since have failed
            // or been replaced by the server's copy.
            if (refreshDirection == ScrollDirection.None)
                timestamp = Messages.Where(m => IsPlaceholder(m.ChatItem)).Select(m => m.ChatItem.ClientMsgSendingDateTimeUtc.GetValueOrDefault()).Append(timestamp).Min();

            // Raised before the query starts. The push handlers check it and skip refreshes while
            // a load is running.
            IsLoadingMessages = true;

            // Disposing the previous subscription means only the latest request's results reach
            // Messages_OnNext.
            messagesSubscription?.Dispose();

            messagesSubscription = groupMessagesQuery.GetByGroupId(GroupId, timestamp, refreshDirection, pageSize)
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(
                    Messages_OnNext,
                    Messages_OnError,
                    Messages_OnCompleted
                );
        }

        /// <summary>
        /// Handles one page. With None, it first removes placeholders that are missing from a short
        /// page. It then adds the derived rows, orders and groups the page, and merges it.
        /// Exceptions are logged, not rethrown, and the loading flags are always cleared.
        /// </summary>
        private void Messages_OnNext(IEnumerable<IChatItem> items)
        {
            try
            {
                // A placeholder that a refresh no longer reads back was replaced or deleted in the store.
                if (scrollDirection == ScrollDirection.None && (items?.Count() ?? 0) < pageSize)
                    foreach (var placeholder in Messages.Where(m => IsPlaceholder(m.ChatItem) && items?.Any(i => i.ChatMsgId == m.ChatItem.ChatMsgId) != true).ToList())
                        Messages.Remove(placeholder);

                // An empty or null page changes nothing, but the finally block still clears the
                // loading flags.
                if (items == null || !items.Any())
                {
                    return;
                }

                var itemsList = items.ToList();

                if (!itemsList.Any() && IsPreviousMessagesAvailable)
                {
                    OnLoadPrevious();
                    return;
                }
                else
                {
                    LoadMessages(itemsList);
                }
            }
            catch(Exception ex)
            {
                ex.Log();
            }
            finally
            {
                // Clearing IsLoadingMessages here lets later pushed updates start new refreshes.
                IsInitialLoad = false;

                IsLoadingMessages = false;
            }
        }

        /// <summary>
        /// On failure with rows already on screen, it runs the normal completion steps and keeps
        /// the page shown. With no rows, it only logs, so completion steps such as price
        /// subscription do not run.
        /// </summary>
        private void Messages_OnError(Exception ex)
        {
            IsLoadingMessages = false;

            if (Messages != null && Messages.Any())
            {
                Messages_OnCompleted();
                GroupLoadSuccess();
            }

            ex.Log();
        }

        /// <summary>
        /// Runs when a page query finishes. It closes the window for the unread marker, reports the
        /// top row as displayed, and rebuilds the filter banner, price subscriptions and thumbnail
        /// downloads from the rows now present.
        /// </summary>
        private void Messages_OnCompleted()
        {
            isNewMessageEnabled = false;

            SendDisplayedMessage();
            UpdateFilterBanner();
            SubscribeToPriceUpdates();
            ImageLoadWorkaround();
        }

        /// <summary>
        /// Sets up three things in order: the shared group-list update listener, the per-message
        /// update stream, and the server-side stream subscription for this group. The first two
        /// replace any earlier subscriptions.
        /// </summary>
        private void SubscribeToGroupUpdates()
        {
            groupUpdateSubscription?.Dispose();

            groupUpdateSubscription = groupsUpdateListener
                .GroupsUpdated
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(
                    GroupMessageUpdates_OnNext,
                    OnError
                );

            groupMessageUpdateSubscription?.Dispose();

            // Message pushes arrive on the UI context and go to GroupMessageUpdate_OnNext.
            groupMessageUpdateSubscription = groupStream.MessageUpdates
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(
                    GroupMessageUpdate_OnNext,
                    OnError
                );

            // Asks the server stream to send this group's updates. The outcome is only logged, and
            // the error callback is empty, so a failed subscribe leaves no visible trace.
            groupStream
                .SubscribeAsync(GroupId)
                .ToObservable()
                .SubscribeOn(Scheduler.Default)
                .Subscribe(
                    _ => 
                    {
                        debugLogger.WriteLine("Subscribed to group updates");
                    },
                    _ =>
                    {
                    }
                );
        }

        /// <summary>
        /// Reacts to a list of changed group ids. Only lists containing this group, and only when
        /// no load is running, cause a refresh. An update arriving mid-load is dropped, not queued.
        /// </summary>
        private void GroupMessageUpdates_OnNext(string[] groupIds)
        {
            if (!groupIds.Contains(GroupId))
            {
                return;
            }

            if (IsLoadingMessages)
            {
                return; 
            }

            // Any pushed refresh closes the unread-marker window, so the marker cannot reappear on
            // later pages.
            isNewMessageEnabled = false;

            // With rows present, it refreshes from the top row's sending time with no direction.
            // An empty page, or a top row without a time, loads the newest page instead.
            var timestamp = Messages?
                .FirstOrDefault()?
                .ChatItem?
                .ClientMsgSendingDateTimeUtc;

            if (timestamp != null)
            {
                RefreshMessages(timestamp.Value, ScrollDirection.None);
            }
            else
            {
                RefreshMessages(DateTime.UtcNow, ScrollDirection.Down);
            }
        }

        /// <summary>
        /// Any pushed message with a non-empty GroupId triggers the same refresh logic as
        /// GroupMessageUpdates_OnNext. The id is not compared with this page's GroupId.
        /// </summary>
        private void GroupMessageUpdate_OnNext(GroupMessage groupMessage)
        {
            if (string.IsNullOrEmpty(groupMessage.GroupId))
            {
                return;
            }

            if (IsLoadingMessages)
            {
                return; 
            }

            isNewMessageEnabled = false;

            var timestamp = Messages?
                .FirstOrDefault()?
                .ChatItem?
                .ClientMsgSendingDateTimeUtc;

            if (timestamp != null)
            {
                RefreshMessages(timestamp.Value, ScrollDirection.None);
            }
            else
            {
                RefreshMessages(DateTime.UtcNow, ScrollDirection.Down);
            }
        }

        /// <summary>
        /// Marks runs of consecutive messages from one sender so the view can group them. The list
        /// is newest first, so for each item nextItem is the older neighbour and previousItem the
        /// newer one. Rows without a sender, such as date separators, break runs. Example: one
        /// sender posts at t, t+30s and t+2min, giving the list [t+2min, t+30s, t]. t+2min becomes
        /// Last, t+30s becomes Middle, and t becomes First. IsRecent is false for t+2min (90
        /// seconds from its neighbour) and true for t+30s.
        /// </summary>
        private void SetMessageOrder(List<IChatItem> items)
        {
            int count = items.Count();

            for (int index = 0; index < count; index++)
            {
                var previousItem = index > 0 ? items[index - 1] : null;
                var currentItem = items[index];
                var nextItem = index < count - 1 ? items[index + 1] : null;

                // Skips items that start no pair with their older neighbour: no sender, event
                // rows, the oldest item, or an older neighbour from someone else.
                if (currentItem.Sender?.UserId == null
                    || currentItem.ChatMsgType == ChatMsgType.EventMsg
                    || nextItem == null
                    || string.IsNullOrEmpty(nextItem.Sender?.UserId)
                    || !(nextItem.Sender?.UserId == currentItem.Sender.UserId))
                {
                    continue;
                }

                // Same sender on both sides makes the item Middle. Otherwise, when the newer
                // neighbour is missing or from someone else, the item is the newest of its run and
                // becomes Last. The older neighbour is provisionally First unless a value is
                // already set; the next iteration overwrites it with Middle if the run continues.
                if (nextItem.Sender?.UserId == currentItem.Sender?.UserId
                    && previousItem != null
                    && currentItem.Sender?.UserId == previousItem.Sender?.UserId)
                {
                    if (!nextItem.MessageOrder.HasValue)
                    {
                        nextItem.MessageOrder = MessageOrder.First;
                    }
                    currentItem.MessageOrder = MessageOrder.Middle;
                    // IsRecent compares the item with its older neighbour and is true when they
                    // are less than one minute apart. The .Value calls assume both sending times
                    // are present.
                    currentItem.IsRecent = (currentItem.ClientMsgSendingDateTimeUtc.Value
                        .Subtract(nextItem.ClientMsgSendingDateTimeUtc.Value).TotalMinutes < 1);
                }
                else if (nextItem.Sender?.UserId == currentItem.Sender?.UserId
                        && (previousItem == null
                        || currentItem.Sender?.UserId != previousItem.Sender?.UserId))
                {
                    if (!nextItem.MessageOrder.HasValue)
                    {
                        nextItem.MessageOrder = MessageOrder.First;
                    }
                    currentItem.MessageOrder = MessageOrder.Last;
                    currentItem.IsRecent = (currentItem.ClientMsgSendingDateTimeUtc.Value
                        .Subtract(nextItem.ClientMsgSendingDateTimeUtc.Value).TotalMinutes < 1);
                }
            }
        }

        /// <summary>
        /// Builds the page in a fixed order. Derived rows are added first so they take part in the
        /// sort. The sort must come before SetMessageOrder, which relies on newest-first
        /// neighbours. Merging comes last.
        /// </summary>
        private void LoadMessages(List<IChatItem> itemsList)
        {
            AddDateEntries(itemsList);

            AddLastReadMessageEntry(itemsList);

            itemsList.Sort(MessageSortComparer);

            SetMessageOrder(itemsList);

            MergeItemsIntoCollection(itemsList);
        }

        /// <summary>
        /// Disposes only the two local listeners. The server-side stream is released separately in
        /// OnViewDisappearing.
        /// </summary>
        private void UnsubscribeGroupUpdates()
        {
            groupMessageUpdateSubscription?.Dispose();
            groupMessageUpdateSubscription = null;

            groupUpdateSubscription?.Dispose();
            groupUpdateSubscription = null;
        }

        /// <summary>
        /// Merges the page into Messages with the current direction and user id. It then derives
        /// paging availability: older messages are available until an OldestChatMsgReached event
        /// row is present, and an empty collection counts as available.
        /// </summary>
        private void MergeItemsIntoCollection(List<IChatItem> items)
        {
            _messageMerger.Merge(Messages, items, scrollDirection, settingsService.GetCurrentUserId());

            IsPreviousMessagesAvailable = Messages
                .Select(m => m.ChatItem)
                .OfType<DeEventMsg>()
                .All(m => m.EventMsgType != EnuEventMsgType.OldestChatMsgReached);
        }

        /// <summary>
        /// Subscribes prices for the distinct markets of open trade rows. Markets that are no
        /// longer needed are unsubscribed first, the old subscription is replaced, and the new list
        /// becomes subscribedMarketIds.
        /// </summary>
        private void SubscribeToPriceUpdates()
        {
            var marketIdsToSubscribe = GetMarketIdsForPriceUpdates()
                .Select(m => m.MarketId)
                .Distinct();

            // The ids passed here are the ones to keep. Only previously subscribed ids absent from
            // this list are unsubscribed on the stream.
            UnsubscribePrices(marketIdsToSubscribe.ToList());

            // The stream yields batches. SelectMany flattens them and null entries are dropped
            // before updates reach Prices_OnNext on the UI context.
            priceSubscription = priceStream
                .Subscribe(marketIdsToSubscribe)
                .SubscribeOn(Scheduler.Default)
                .SelectMany(p => p)
                .Where(p => p != null)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(
                    Prices_OnNext,
                    OnError
                );

            subscribedMarketIds = marketIdsToSubscribe.ToList();
        }

        /// <summary>
        /// One request per distinct market among trade rows that have a market id and are not
        /// closed. When several rows share a market, the first row's execution provider is used.
        /// </summary>
        private List<PriceRequestModel> GetMarketIdsForPriceUpdates()
            => Messages
            .OfType<TradeMessageViewModel>()
            .Where(message => message.Trade.MarketId != null && !message.Trade.IsClosed)
            .GroupBy(x => x.Trade.MarketId)
            .Select(grp =>
            {
                var first = grp.FirstOrDefault();
                return new PriceRequestModel()
                {
                    MarketId = first.Trade.MarketId,
                    ExecutionProvider = first.Trade.ExecutionProvider
                };
            })
            .ToList();

        /// <summary>
        /// Records the update, then writes prices into every open trade row of that market. Worked
        /// example for the chosen price: a buy trade gives false==false, so it takes Sell; a sell
        /// trade takes Buy; an unfilled buy order takes Buy; an unfilled sell order takes Sell.
        /// </summary>
        private void Prices_OnNext(PriceUpdateModel update)
        {
            debugLogger.WriteLine($"price received for maketId = {update.MarketId}");
            // The indexer overwrites, so only the newest update per market is kept.
            _lastUpdate[update.MarketId] = update;
            var messagesToUpdate = GetMessagesToUpdate(update);

            if (messagesToUpdate.Length == 0)
            {
                return;
            }

            // Closed rows are skipped, so the close price set in SetTradeMessageProperties stays
            // on screen.
            foreach (var message in messagesToUpdate)
            {
                if(!message.Trade.IsClosed)
                {
                    // Sell trades show the buy price and all others the sell price, the price they
                    // would close at; a pending order shows the side it would open at. Sell and
                    // buy are copied only when present, so a one-sided update keeps the other
                    // side.
                    decimal? updatedPrice = (message.Trade.TradeDirection == EnuTradeDirection.Sell) == (message.Trade.IsOrder && !message.Trade.IsOrderFilled)
                        ? update.Sell
                        : update.Buy;
                    message.Trade.CurrentPrice = updatedPrice;

                    if (update.Sell != null) message.Trade.SellPrice = update.Sell;
                    if (update.Buy != null) message.Trade.BuyPrice = update.Buy;

                    message.Trade.PriceId =update.PriceId;
                }
            }
        }
        
        /// <summary>
        /// Finds trade rows whose market id matches the update exactly (ordinal comparison),
        /// including closed ones. The caller filters those out.
        /// </summary>
        private TradeMessageViewModel[] GetMessagesToUpdate(PriceUpdateModel update)
        {
            if (Messages == null || !Messages.Any())
            {
                return new TradeMessageViewModel[0];
            }
            
               return Messages
                    .OfType<TradeMessageViewModel>()
                    .Where(m => string.Equals(m.Trade.MarketId, update.MarketId, StringComparison.Ordinal))
                    .ToArray();
        }

        /// <summary>
        /// Appends one DateChange event row per distinct calendar day among the page's timestamped
        /// items. Each row is stamped at that day's midnight, so in newest-first order it follows
        /// every message of its day. Its id is derived from the day alone, so later pages recreate
        /// the same id and the merger matches it rather than adding a duplicate.
        /// </summary>
        private void AddDateEntries(List<IChatItem> items)
        {
            if (items.Count==0) {return;}

            // Items without a sending time produce no separator. The Date property of the UTC
            // timestamp decides the day boundary.
            var dateSeparatorItems = items
                .Where(item => item.ClientMsgSendingDateTimeUtc.HasValue)
                .Select(item => item.ClientMsgSendingDateTimeUtc.Value.Date)
                .Distinct()
                .Select(item => new DeEventMsg
                {
                    EventMsgType = EnuEventMsgType.DateChange,
                    ClientMsgSendingDateTimeUtc = item,
                    ChatMsgId = item.AddMilliseconds(-1).ToString("u"),
                    ChatMsgType = ChatMsgType.EventMsg
                })
                .ToArray();

            if (!dateSeparatorItems.Any()) { return; }
            items.AddRange(dateSeparatorItems);
        }

        /// <summary>
        /// Adds a single LastMessageRead row just newer than the last displayed message. It does
        /// this only on the first load, when that message is in this page but not at its first
        /// position, and when a newer message from another user exists.
        /// </summary>
        private void AddLastReadMessageEntry(List<IChatItem> items)
        {
            if (!isNewMessageEnabled) { return; }

            if (items == null || !items.Any()) { return; }

            if (string.IsNullOrEmpty(lastDisplayedMessageId)) { return; }

            var lastReadMessage = items.FirstOrDefault(i => i.ChatMsgId == lastDisplayedMessageId);

            if (lastReadMessage == null || !lastReadMessage.ClientMsgSendingDateTimeUtc.HasValue) { return; }

            // Index 0 is checked before sorting, in the order the query returned the items.
            if (items.IndexOf(lastReadMessage) == 0) { return; }

            var lastReadDateTime = lastReadMessage.ClientMsgSendingDateTimeUtc.Value;

            // Messages from the current user alone do not count as unread, so no marker is added
            // for them.
            if (!items.Any(i => i.ClientMsgSendingDateTimeUtc > lastReadDateTime && !IsCurrentUser(i.Sender?.UserId))) { return; }

            // The row is stamped 1 ms after the last read message, so it sorts directly above it.
            // Its id is the fixed enum name, so the merger can hold at most one such row.
            var lastReadEntry = new DeEventMsg
            {
                EventMsgType = EnuEventMsgType.LastMessageRead,
                ClientMsgSendingDateTimeUtc = lastReadDateTime.AddMilliseconds(1),
                ChatMsgId = EnuEventMsgType.LastMessageRead.ToString(),
                ChatMsgType = ChatMsgType.EventMsg
            };

            items.Add(lastReadEntry);
        }

        /// <summary>
        /// Sorts newest first. Missing times count as DateTime.MinValue, so such items go last.
        /// Example: items at 10:00, null and 10:05 sort as 10:05, 10:00, null.
        /// </summary>
        private int MessageSortComparer(IChatItem m1, IChatItem m2)
            => (m2.ClientMsgSendingDateTimeUtc ?? default(DateTime)).CompareTo(m1.ClientMsgSendingDateTimeUtc ?? default(DateTime));

        /// <summary>
        /// Factory called by the merger for ids not yet shown. It casts each item to the class
        /// matching its ChatMsgType and throws for any other type.
        /// </summary>
        private BaseChatViewModel CreateMessage(IChatItem item)
        {
            switch (item.ChatMsgType)
            {
                case ChatMsgType.TextMsg: return CreateTextMessage((DeTextMsg)item);
                case ChatMsgType.EventMsg: return CreateEventMessage((DeEventMsg)item);
                case ChatMsgType.MediaMsg: return CreateMediaMessage((DeMediaChatMessage)item);
                case ChatMsgType.TradeMsg: return CreateTradeMessage((DeTradeMsg)item);
                default: throw new Exception(string.Format("Unexpected message type {0}", item.ChatMsgType));
            }
        }

        /// <summary>
        /// Text rows get the shared error-tap command, which opens the resend/delete sheet.
        /// </summary>
        private BaseChatViewModel CreateTextMessage(DeTextMsg item)
        {
            var message = new TextMessageViewModel
            {
                ErrorTappedCommand = this.ErrorTappedCommand
            };

            SetTextMessageProperties(message, item);

            return message;
        }

        private void SetTextMessageProperties(TextMessageViewModel message, DeTextMsg item)
        {
            SetBaseMessageProperties(message, item);
            message.TextMsg = item.TextMsg;
        }

        private BaseChatViewModel CreateMediaMessage(DeMediaChatMessage item)
        {
            var message = new MediaMessageViewModel()
            {
                ErrorTappedCommand = ErrorTappedCommand,
                ImageTappedCommand = MediaImageTappedCommand
            };

            SetMediaMessageProperties(message, item);

            return message;
        }

        private void SetMediaMessageProperties(MediaMessageViewModel message, DeMediaChatMessage item)
        {
            SetBaseMessageProperties(message, item);
        }

        /// <summary>
        /// Picks the row type by event kind. Date rows need the sending time, which AddDateEntries
        /// always sets. NewMessages and LastMessageRead share one row type, distinguished by
        /// MoreNewMessages. Any other event kind also reloads the group, so name, rights and
        /// contacts reflect the change the event describes.
        /// </summary>
        private BaseChatViewModel CreateEventMessage(DeEventMsg item)
        {
            switch (item.EventMsgType)
            {
                case EnuEventMsgType.DateChange:
                    // DateMessageViewModel receives the timestamp in its constructor, and its
                    // ChatItem is assigned afterwards.
                    var dateMessage = new DateMessageViewModel(item.ClientMsgSendingDateTimeUtc.Value);
                    dateMessage.ChatItem = item;
                    return dateMessage;
                case EnuEventMsgType.GroupChanged:
                    return new EventMessageViewModel
                    {
                        TextMsg = eventMessageProvider.GetMessageText(item),
                        ChatItem = item
                    };
                case EnuEventMsgType.NewMessages:
                case EnuEventMsgType.LastMessageRead:
                    return new NewMessageViewModel
                    {
                        ChatItem = item,
                        MoreNewMessages = (item.EventMsgType == EnuEventMsgType.NewMessages)
                    };
                default:

                    // This test repeats the switch's own condition when the item comes through
                    // CreateMessage, so every unrecognised event row reloads the group.
                    if (item.ChatMsgType == ChatMsgType.EventMsg)
                    {
                        GetGroup();
                    }

                    return new EventMessageViewModel
                    {
                        TextMsg = eventMessageProvider.GetMessageText(item),
                        ChatItem = item
                    };
            }
        }

        /// <summary>
        /// Builds the trade card with sender details taken from the item's Sender, which must not
        /// be null here. Everything else is filled in by SetTradeMessageProperties, which
        /// UpdateMessage reuses.
        /// </summary>
        private BaseChatViewModel CreateTradeMessage(DeTradeMsg item)
        {
            var message = new TradeMessageViewModel
            {
                Trade = new TradeItemViewModel
                {
                    IsCurrentUser = IsCurrentUser(item.Sender.UserId),
                    FirstName = item.Sender.FirstName,
                    FullName = item.Sender.FirstName + " " + item.Sender.Surname,
                    UserId = item.Sender.UserId,
                    ProductType = item.Trade.ProductType
                },
                TradeMsg = item
            };

            SetTradeMessageProperties(message, item);
            return message;
        }

        /// <summary>
        /// Maps a trade item onto its card. Closure depends on the cancel time for pending orders
        /// and the close time otherwise. Whether the row counts as an order depends on the update
        /// status: order open, shared, cancelled or deleted, and trade deleted.
        /// </summary>
        private void SetTradeMessageProperties(TradeMessageViewModel message, DeTradeMsg item)
        {
            SetBaseMessageProperties(message, item);

            var trade = item.Trade;

            // A pending order is treated as closed once it has a cancellation time; any other
            // trade once it has a close time.
            var tradeClosedEvent = trade.IsPendingOrder ? trade.OrderCancelledTimestamp : trade.CloseDateTimeUtc;
            var isTradeClosed = tradeClosedEvent.HasValue;
            var isOrderPlaced = item.TradeUpdateStatus == EnuTradeStatus.OrderOpen;
            var isTradeDeleted = item.TradeUpdateStatus == EnuTradeStatus.TradeDeleted;
            var isOrderCancelled = item.TradeUpdateStatus == EnuTradeStatus.OrderCancelled;
            var isOrderDeleted = item.TradeUpdateStatus == EnuTradeStatus.OrderDeleted;
            var isOrderMessage = isOrderPlaced || isTradeDeleted || isOrderCancelled || isOrderDeleted || item.TradeUpdateStatus == EnuTradeStatus.OrderShared;

            message.Trade.IsOrder = isOrderMessage;

            message.Trade.IsDemo = trade.IsDemo;
            message.Trade.Id = trade.TradeId;
            message.Trade.GroupId = GroupId;
            message.Trade.MarketId = trade.MarketId;
            message.Trade.MarketName = trade.MarketName;
            message.Trade.TradeDirection = trade.TradeDirection;
            message.Trade.IsOrder = isOrderMessage;
            message.EventDescription = GetDescription(item.TradeUpdateStatus, IsCurrentUser(item.Sender.UserId));

            // Orders show their order price, other trades their fill price, with 0 when absent.
            message.Trade.OpenPrice = isOrderMessage ? trade.OrderPrice ?? 0 : trade.Price ?? 0;
            message.Trade.StopPrice = trade.Stop?.TriggerPrice;
            message.Trade.LimitPrice = trade.Limit?.TriggerPrice;

            message.Trade.QuantityConversionFactor = trade.QuantityConversionFactor;
            message.Trade.BetPer = trade.BetPer;
            message.Trade.Quantity = trade.Quantity;
            // OpenPrice is assigned again here without the zero fallback, so a missing price ends
            // as null.
            message.Trade.OpenPrice = isOrderMessage ? trade.OrderPrice : trade.Price;
            // A deleted trade is shown as closed even without a close time.
            if (isTradeClosed || isTradeDeleted)
            {
                message.Trade.IsClosed = true;
            }
            else
            {
                message.Trade.IsClosed = false;
            }

            // Uses the server receipt time, or DateTime.MinValue when missing.
            message.EventTimeUtc = item.ServerMsgReceivedDateTimeUtc.GetValueOrDefault();
            message.Trade.IsLiveTrade = !isOrderMessage && !isTradeClosed;
            message.Trade.IsOrderFilled = isOrderMessage && trade.TradeStatus == EnuTradeStatus.Filled;
            message.CopiedCounter = item.Trade.CopyCount;
            message.Trade.CopiedCounter = item.Trade.CopyCount;
            message.Trade.SetStatusInfo();
            message.Trade.CurrentUserId = currentUserId;
            message.Trade.IsPartClosed = item.Trade.IsPartClosed;
            message.Trade.RealisedPoints = trade.RealisedPoints;
            message.Trade.RealisedPnl = trade.RealisedProfitOrLoss;
            message.Trade.ExecutionProvider = trade.ExecutionProvider;
            message.Trade.CurrencyCode = trade.CurrencyCode;
            message.Trade.CommentCount = item.Trade.CommentCount;
            message.Trade.InverseCount = item.Trade.InverseCount;
            message.Trade.LikeCount = item.Trade.LikeCount;

            // For close and part-close updates the card shows the direction of the closing deal,
            // not the opening one.
            if (trade.ClosingTradeDirection != null)
            {
                if (item.TradeUpdateStatus == EnuTradeStatus.PartClosed ||
                    item.TradeUpdateStatus == EnuTradeStatus.Closed)
                    message.Trade.TradeDirection = trade.ClosingTradeDirection.Value;
            }

            // Closed non-order trades show their close price. Because Prices_OnNext skips closed
            // rows, this value is not overwritten.
            if (!isOrderMessage && isTradeClosed && trade.ClosePrice !=null)
            {
                message.Trade.CurrentPrice = trade.ClosePrice.Value;
            }
        }

        /// <summary>
        /// Update callback for ids already shown. The existing view model is refreshed in place,
        /// and its type is assumed to match the item's ChatMsgType. Event rows keep whatever they
        /// were created with.
        /// </summary>
        private void UpdateMessage(IChatItem item, BaseChatViewModel viewmodel)
        {
            switch (item.ChatMsgType)
            {
                case ChatMsgType.TextMsg:
                    SetTextMessageProperties((TextMessageViewModel)viewmodel, (DeTextMsg)item);
                    break;
                case ChatMsgType.MediaMsg:
                    SetMediaMessageProperties((MediaMessageViewModel)viewmodel, (DeMediaChatMessage)item);
                    break;
                case ChatMsgType.TradeMsg:
                    SetTradeMessageProperties((TradeMessageViewModel)viewmodel, (DeTradeMsg)item);
                    break;
                case ChatMsgType.EventMsg:
                    //do nothing 
                    break;
            }
        }

        /// <summary>
        /// Fields common to text, media and trade rows. Avatar photo time and demo flag come from
        /// the loaded group's contact for the sender. Before the group loads, or when the sender is
        /// not a contact, these stay null and true respectively.
        /// </summary>
        private void SetBaseMessageProperties(BaseMessageViewModel viewmodel, IChatItem item)
        {
            viewmodel.FromTappedCommand = FromTappedCommand;

            viewmodel.ChatItem = item;
            viewmodel.From = (item.Sender?.FirstName).ConcatFirstNameLastName(item.Sender?.Surname);
            viewmodel.Abbreviation = (item.Sender?.FirstName + " " + item.Sender?.Surname).CreateAvatarAbbreviation();
            viewmodel.UserId = item.Sender?.UserId;
            viewmodel.SentTime = item.ClientMsgSendingDateTimeUtc;
            viewmodel.ReadStatus = item.ReadStatus;
            viewmodel.IsFromCurrentUser = IsCurrentUser(item.Sender?.UserId);
            viewmodel.MessageOrder = item.MessageOrder;
            viewmodel.IsRecent = item.IsRecent;
            // Both sides of the || compare the same ids, so the match is simply contact UserId
            // equal to the sender's UserId.
            viewmodel.LastPhotoUpload = _group?.Contacts?
                .FirstOrDefault(gm => gm.UserId == item.Sender?.UserId || gm.UserId == item.Sender?.UserId)?.LastPhotoUploaded ?? null;
            viewmodel.IsDemo = _group?.Contacts?
                .FirstOrDefault(gm => gm.UserId == item.Sender?.UserId || gm.UserId == item.Sender?.UserId)?.IsDemo ?? true;
        }

        /// <summary>
        /// Disposes the current price subscription and asks the stream to drop every previously
        /// subscribed market not listed in marketIds. The unsubscribe call runs in the background
        /// and only logs its result.
        /// </summary>
        private void UnsubscribePrices(List<string> marketIds)
        {
            priceSubscription?.Dispose();

            // Example: subscribedMarketIds [A, B] with marketIds [B, C] unsubscribes A only. C is
            // subscribed by the caller.
            var marketIdsToUnsubscribe = subscribedMarketIds.Where(id => !marketIds.Contains(id)).ToList();

            priceStream
                .Unsubscribe(marketIdsToUnsubscribe)
                .ToObservable()
                .SubscribeOn(Scheduler.Default)
                .Subscribe(
                    _ =>
                    {
                        debugLogger.WriteLine("Price stream unsubsribed");
                    }
                );
        }
        
        /// <summary>
        /// Restarts the group and newest-page queries. Both calls only start subscriptions, so
        /// IsBusy is released at once. The catch sees only exceptions thrown while starting them;
        /// query failures go to the OnError handlers.
        /// </summary>
        private void OnRetryLoad()
        {
            if (IsBusy) { return; }
            IsBusy = true;

            try
            {
                GetGroup();

                RefreshMessages(DateTime.UtcNow, ScrollDirection.Down);
            }
            catch (Exception ex)
            {
                GroupLoadError();
                ex.Log();
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Opens the leaderboard for this group. The command is enabled only when the group has one
        /// and the page is shown.
        /// </summary>
        private async Task OnLeaderboard()
        {
            if (IsBusy) { return; }
            IsBusy = true;

            try
            {
                await this.Show<TraderTablePageViewModel>(GroupId);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task OnGroupInfo()
        {
            if (IsBusy) { return; }
            IsBusy = true;

            try
            {
                await this.Show<ViewGroupAsMemberViewModel>(new ViewGroupAsMemberViewModel.NavObj { GroupId = GroupId });
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Requests the page older than the oldest real message shown. Event rows are excluded
        /// because date separators sit at midnight, which would skip the rest of that day. IsBusy
        /// is released as soon as the query is started.
        /// </summary>
        private void OnLoadPrevious()
        {
            if (!IsPreviousMessagesAvailable)
            {
                return;
            }

            if (IsBusy) { return; }
            IsBusy = true;


            try
            {
                // With no real messages present, the request starts from now.
                var oldestNonEventMsgInView = Messages.Select(m => m.ChatItem).Where(x => x is DeEventMsg == false)
                    .OrderBy(m => m.ClientMsgSendingDateTimeUtc).FirstOrDefault();
                fromTimestamp = oldestNonEventMsgInView?.ClientMsgSendingDateTimeUtc ?? DateTime.UtcNow;
                RefreshMessages(fromTimestamp, ScrollDirection.Down);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Opens the trade category list set to post new trades into this group.
        /// </summary>
        private async Task OnTrade()
        {
            if (IsBusy) { return; }
            IsBusy = true;

            try
            {
                await this.Show<CategoryListViewModel>(new CategoryListViewModel.NavObj
                {
                    PostTradesToGroupId = GroupId
                });
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Lets the user pick a photo and sends it as a media message, then scrolls to the bottom.
        /// A failure logs, shows the photo error alert, and still clears IsBusy.
        /// </summary>
        private async Task OnCamera()
        {
            if (IsBusy) { return; }
            IsBusy = true;

            try
            {
                var photo = await MediaPicker.PickPhotoAsync();

                // A null pick result ends without sending.
                if (photo == null) { return; }

                await sendMessageCommand.SendMediaMessage(GroupId, photo);

                ScrollToBottomInteraction?.Raise();
            }
            catch (Exception ex)
            {
                debugLogger.WriteLine($"Error updating photo - {ex.Message}");

                await DisplayAlert(
                    Resources.GroupChatView_PhotoError_Title,
                    Resources.GroupChatView_PhotoError_Desc,
                    Resources.AlertMessage_OK
                );

                ex.Log();
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Opens the media viewer for the tapped row. This handler reads IsBusy but does not set
        /// it.
        /// </summary>
        private async Task OnMediaImageTapped(BaseMessageViewModel viewmodel)
        {
            if (IsBusy) { return; }

            var mediaMessage = (MediaMessageViewModel)viewmodel;
            var args = new GroupChatMediaViewModel.NavObj
            {
                GroupId = GroupId,
                Message = mediaMessage.MediaChatMessage
            };

            await this.Show<GroupChatMediaViewModel>(args);
        }

        /// <summary>
        /// Offers resend or delete for a row in error. Rows without an error, or a cancelled or
        /// dismissed sheet, do nothing. Delete removes the unsent message by its id.
        /// </summary>
        private async Task OnErrorTapped(BaseMessageViewModel viewmodel)
        {
            if (IsBusy) { return; }

            if (!viewmodel.IsError) { return; }

            var result = await DisplayActionSheet(
                Resources.GroupChatView_ResendAction_Title,
                Resources.AlertMessage_Cancel,
                null,
                Resources.GroupChatView_ResendAction_TryAgain,
                Resources.GroupChatView_ResendAction_Delete
            );

            // The sheet returns the chosen button text, so choices are matched against the same
            // resource strings used to build it.
            if (result == Resources.AlertMessage_Cancel)
                return;

            if (result == Resources.GroupChatView_ResendAction_TryAgain)
            {
                await sendMessageCommand.ResendMessage(GroupId, viewmodel.ChatItem);
            }
            else if (result == Resources.GroupChatView_ResendAction_Delete)
            {
                await deleteUnsentMessageCommand.Execute(GroupId, viewmodel.ChatItem.ChatMsgId);
            }
        }

        /// <summary>
        /// Opens the sender's profile. Rows without a sender id do nothing, and IsBusy is still
        /// cleared by the finally block.
        /// </summary>
        private async Task OnFromTapped(BaseMessageViewModel viewmodel)
        {
            if (IsBusy) { return; }
            IsBusy = true;

            try
            {
                var userId = viewmodel?.ChatItem?.Sender?.UserId;
                if (userId == null) { return; }

                await this.Show<ProfileViewModel>(new ProfileViewModel.NavObj() { UserId = userId });
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Sends the typed text. Empty or whitespace-only text is ignored. The box is cleared only
        /// after the send call completes, so text stays if the send throws.
        /// </summary>
        private async Task OnSend()
        {
            if (IsBusy) { return; }
            IsBusy = true;

            try
            {
                if (string.IsNullOrWhiteSpace(TextToSend)) { return; }

                await sendMessageCommand.SendTextMessage(GroupId, TextToSend);

                TextToSend = string.Empty;

                ScrollToBottomInteraction?.Raise();
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Reports the top row as displayed, unless it already matches the stored id. The local id,
        /// and the group's copy when loaded, are updated so later loads do not resend the same
        /// report.
        /// </summary>
        private void SendDisplayedMessage()
        {
            var firstMessage = Messages
                .FirstOrDefault()?
                .ChatItem?
                .ChatMsgId;

            if (firstMessage == null)
            {
                return;
            }

            // Ordinal comparison, so ids must match exactly for the report to be skipped.
            if (string.Equals(firstMessage, lastDisplayedMessageId, StringComparison.Ordinal))
            {
                return;
            }

            sendMessageCommand.SendDisplayedMessage(GroupId, firstMessage);
            lastDisplayedMessageId = firstMessage;

            if (_group == null)
            {
                return;
            }

            _group.DisplayedToId = firstMessage;
        }

        /// <summary>
        /// Downloads a row's thumbnail unless it already has an image. Failures are swallowed, with
        /// only a log line naming the message id.
        /// </summary>
        private async Task DownloadThumbnails(MediaMessageViewModel message)
        {
            try
            {
                if (message.ImageSource != null)
                {
                    return;
                }

                var file = await photoService.DownloadMediaThumbnail(GroupId, message.MediaChatMessage.MediaToken, message.MediaChatMessage.MediaType);

                if (file != null)
                {
                    message.ImageSource = ImageSource.FromFile(file);
                }
            }
            catch
            {
                debugLogger.WriteLine("Unable to download image for media message " + message.ChatItem.ChatMsgId);
            }
        }

        private void OnError(Exception ex)
        {
            ex.Log();
        }

        /// <summary>
        /// Reads this group's filter settings and updates the banner. A single filter picks its
        /// text in priority order admin, comments, then trades. Several filters use the
        /// multi-filter text. With none, FilterText keeps its previous value and only
        /// IsGroupFilterOn changes.
        /// </summary>
        private void UpdateFilterBanner()
        {
            groupFiltersQuery
                .GetByGroupId(GroupId)
                .ToObservable()
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(
                    groupFilters =>
                    {
                        IsGroupFilterOn = groupFilters.IsApplied;
                        numberOfFiltersApplied = groupFilters.NumberOfFiltersApplied;

                        if (numberOfFiltersApplied == 1)
                        {
                            FilterText = groupFilters.AdminsOnly ? 
                                Resources.GroupChatFilterHeader_Admin : 
                                groupFilters.CommentsOnly ? 
                                    Resources.GroupChatFilterHeader_Comment : Resources.GroupChatFilterHeader_Trades;
                        }

                        if (numberOfFiltersApplied > 1)
                        {
                            FilterText = Resources.GroupChatFilterHeader_Multi;
                        }
                    }
                );
        }

        /// <summary>
        /// Downloads thumbnails for the media rows present now that have media and no attempted
        /// download, one after another. Each image is assigned on the UI context as it arrives. Per
        /// Rx semantics, an error ends the sequence and any downloads not yet started are skipped.
        /// </summary>
        private void ImageLoadWorkaround()
        {
            imageLoadSubscription?.Dispose();
            
            // ToList fixes the set of rows before downloads begin, so rows merged later wait for
            // the next completed load. Concat starts each download only after the previous one
            // finishes.
            imageLoadSubscription = Messages
                .OfType<MediaMessageViewModel>()
                .Where(m => !m.HasAttemptedDownload && m.MediaChatMessage != null)
                .ToList()
                .Select(m => Observable
                    .FromAsync(async () =>
                    {
                        var file = await photoService.DownloadMediaThumbnail(GroupId, m.MediaChatMessage.MediaToken, m.MediaChatMessage.MediaType);
                        return new
                        {
                            Message = m,
                            File = file
                        };
                    })
                )
                .Concat()
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(
                    item =>
                    {
                        item.Message.ImageSource = ImageSource.FromFile(item.File);
                    },
                    OnError
                );
        }

        /// <summary>
        /// Plain string equality. A null id matches only if currentUserId is also null.
        /// </summary>
        private bool IsCurrentUser(string userId) => userId == currentUserId;

        /// <summary>
        /// Placeholders are recognised solely by this id prefix.
        /// </summary>
        private static bool IsPlaceholder(IChatItem item) => item.ChatMsgId.StartsWith("temp_", StringComparison.Ordinal);

        /// <summary>
        /// async void handler for the attach button. It builds the sheet from the member's current
        /// rights and routes the choice to OnTrade or OnCamera. Exceptions are caught here, because
        /// an async void method has no caller to observe them.
        /// </summary>
        private async void OnAction()
        {
            try
            {
                var buttons = new List<string>();

                if (IsTradingAllowed)
                {
                    buttons.Add(Resources.GroupChatActionSheet_Trade);
                }

                if (IsMediaMessagingAllowed)
                {
                    buttons.Add(Resources.GroupChatActionSheet_Image);
                }

                // With neither right, the sheet offers only cancel.
                var options = buttons.ToArray();

                var result = await DisplayActionSheet(
                    Resources.GroupChatActionSheet_Sharing,
                    Resources.GroupChatActionSheet_Cancel,
                    null,
                    options
                );

                if (result == Resources.GroupChatActionSheet_Trade)
                    await OnTrade();
                else if (result == Resources.GroupChatActionSheet_Image)
                    await OnCamera();
            }
            catch (Exception ex)
            {
                await DisplayAlert(Resources.UnobservedTaskException_Title,
                                   Resources.UnobservedTaskException_Description,
                                   Resources.AlertMessage_OK);

                ex.Log();
            }
        }

        /// <summary>
        /// Forwards the tap to the view through the interaction; the parameter is ignored.
        /// </summary>
        private void OnTap(object obj)
        {
            OnTapInteraction.Raise();
        }

        /// <summary>
        /// Builds a resource key from the status name, with a separate prefix for the current user.
        /// Example: status Closed from another user looks up ExpandedTradeCard_Closed.
        /// </summary>
        private static string GetDescription(EnuTradeStatus status, bool isCurrentUser)
        {
            var enumDescription = string.Empty;

            if (!isCurrentUser)
            {
                enumDescription = $"ExpandedTradeCard_{status}";
            }
            else
            {
                enumDescription = $"ExpandedTradeCardCurrentUser_{status}";
            }

            // Falls back to the raw enum name when the resource is missing.
            return Resources.ResourceManager.GetString(enumDescription) ?? status.ToString();
        }

        /// <summary>
        /// Navigation argument read by Init.
        /// </summary>
        public class NavParameter
        {
            public string GroupId { get; set; }

            public string GroupName { get; set; }
        }

        /// <summary>
        /// Treats two chat items as equal when their ChatMsgId values match, including when both
        /// are null.
        /// </summary>
        private class Compare : IEqualityComparer<IChatItem>
        {
            public bool Equals(IChatItem x, IChatItem y) => x?.ChatMsgId == y?.ChatMsgId;

            public int GetHashCode(IChatItem obj) => obj.GetHashCode();
        }
    }
}
