/*
 * Runs a group chat screen. It loads the group and the current member's posting rights, pages chat
 * history in, keeps it current from a live stream, and sends text and photo messages. Opening the
 * view starts a chain: GetGroup loads the group, its completion calls RefreshMessages, and that
 * query's completion runs RefreshFinished, which marks messages read, updates the filter banner,
 * starts thumbnail downloads and subscribes to live updates. Every source feeds one Messages
 * collection, kept oldest to newest and deduplicated by message Id before anything is appended.
 * Sends are optimistic: the bubble appears at once and gets IsError if sending throws. Init must
 * run before the view appears, because it supplies GroupId and the current user's Id.
 */
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.Domain.Queries;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Logging;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Interactions;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Services;
using Obberio.UI.Core.Streams;
using Obberio.UI.Core.Views.Activity.Groups.Chat;
using Obberio.UI.Core.Views.Activity.Groups.Walls;
using Obberio.UI.Core.Views.Profile;
using Obberio.UI.Core.Views.Trade.List;
using Obberio.UI.Core.Views.UniversalTrade;
using Obberio.UI.Core.Views.Wallet;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Activity.Groups.Chat
{
    /// <summary>
    /// Each Rx pipeline here does its query work on the default scheduler and observes results on
    /// SynchronizationContext.Current, as captured when the pipeline is built. Messages and the
    /// bound properties are therefore changed on that context and not on a pool thread.
    /// </summary>
    public class GroupChatViewModel : BaseViewModel
    {
        private ICommand actionCommand;
        private ICommand onTapCommand;
        private ICommand nextPageCommand;
        private string filterText;
        private string groupId;
        private string groupName;
        private string textToSend;
        /// <summary>
        /// While this is true, SubscribeToGroupUpdates drops incoming stream messages. It is set at
        /// the start of RefreshMessages and cleared by RefreshFinished or by that query's error
        /// handler.
        /// </summary>
        private bool isLoadingMessages = false;
        /// <summary>
        /// Recomputed from every non-empty page in RefreshMessages. It stays true until a page
        /// contains the group-creation activity, which marks the start of the history.
        /// </summary>
        private bool isPreviousMessagesAvailable = false;
        private bool isAbleToSend = true;
        /// <summary>
        /// Selects RefreshMessages' first-page path (sort ascending, then scroll to the newest)
        /// over its later-page path. It is cleared after the first page that adds anything.
        /// </summary>
        private bool isInitialLoad = true;
        /// <summary>
        /// Goes false only through GroupLoadError when nothing is shown yet. GroupInfoCommand's
        /// can-execute also reads it, so every change is followed by RaiseCanExecuteChanged.
        /// </summary>
        private bool showPage = true;
        private bool isPaid = false;
        private bool tradesOnly = false;
        private bool isGroupFilterOn = false;
        /// <summary>
        /// These three posting rights start as media off and text on. SetGroupMemberRights
        /// recomputes them each time the group arrives, and OnAction and the bound input controls
        /// read them.
        /// </summary>
        private bool isMediaMessagingAllowed = false;
        private bool isTradingAllowed = false;
        private bool isTextMessagingAllowed = true;
        /// <summary>
        /// Holds every bubble on screen in ascending time order. GetGroup relies on that order when
        /// it takes Last() as the newest message, and SendDisplayedMessage and the live stream use
        /// the same order.
        /// </summary>
        private InsertableRangeCollection<BaseMessageViewModel> messages = new InsertableRangeCollection<BaseMessageViewModel>();

        /// <summary>
        /// Maximum number of events requested per history query, in either direction.
        /// </summary>
        private const int pageSize = 200;
        private readonly IUserSettings userSettings;
        private readonly IExecutionSettings executionSettings;
        private readonly IGroupChatMessagesQuery groupMessagesQuery;
        private readonly IGroupQuery groupQuery;
        private readonly IPhotoService photoService;
        private readonly ISendMessageCommand sendMessageCommand;
        private readonly IGroupFiltersQuery groupFiltersQuery;
        private readonly IDebugLogger debugLogger;
        private readonly IGroupStream groupStream;
        private readonly IReadAllGroupMessagesCommand readAllGroupMessagesCommand;
        /// <summary>
        /// These three commands are handed to every message view model built here. Taps on a
        /// bubble's error marker, sender name or image therefore come back to this class.
        /// </summary>
        private readonly ICommand ErrorTappedCommand;
        private readonly ICommand FromTappedCommand;
        private readonly ICommand MediaImageTappedCommand;
        private readonly IAppLinkEntry appLink;

        /// <summary>
        /// Filled by Init from user settings. IsCurrentUser compares against it to mark a bubble as
        /// the user's own.
        /// </summary>
        private string currentUserId;
        /// <summary>
        /// Holds the latest group delivered by GetGroup and stays null until the first one arrives.
        /// Until then SetBaseMessageProperties leaves LastPhotoUpload null and IsDemo true, and
        /// SendDisplayedMessage returns without marking anything read.
        /// </summary>
        private Group group;
        /// <summary>
        /// Id of the newest message the server has accepted as read. It is set only when the read
        /// call succeeds, so a failed call is retried on the next refresh.
        /// </summary>
        private string lastDisplayedMessageId;
        /// <summary>
        /// Each handle is kept so that restarting a pipeline disposes the previous run first.
        /// Results from a superseded query then never reach Messages.
        /// </summary>
        private IDisposable groupSubscription;
        private IDisposable messagesSubscription;
        private IDisposable groupMessageUpdateSubscription;
        private IDisposable displayedSubscription;
        /// <summary>
        /// Count of active group filters from the last UpdateFilterBanner result. It decides
        /// whether FilterText names one filter or the multi-filter header.
        /// </summary>
        private int numberOfFiltersApplied = 0;
        /// <summary>
        /// Handle to the current sequential thumbnail download run. ImageLoadWorkaround disposes it
        /// before starting a new run, which stops any remaining downloads of the old one.
        /// </summary>
        private IDisposable imageLoadSubscription;

        #region Public Commands

        public ICommand CameraCommand { get; }
        public ICommand TradeCommand { get; }
        public ICommand TradeDetailCommand { get; }
        public ICommand SendMsgCommand { get; }
        public ICommand GroupInfoCommand { get; }
        public ICommand RetryCommand { get; }
        public ICommand GroupWallFilterCommand { get; }

        public ICommand ActionCommand 
        { 
            get
            {
                return actionCommand;
            }

            set
            {
                if (object.Equals(actionCommand, value))
                {
                    return;
                }

                actionCommand = value;
                OnPropertyChanged();
            }
        }

        public ICommand OnTapCommand 
        { 
            get
            {
                return onTapCommand;
            }

            set
            {
                if (object.Equals(onTapCommand, value))
                {
                    return;
                }

                onTapCommand = value;
                OnPropertyChanged();
            }
        }

        public ICommand NextPageCommand
        {
            get
            {
                return nextPageCommand;
            }

            set
            {
                if (object.Equals(nextPageCommand, value))
                {
                    return;
                }

                nextPageCommand = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Raised with the bubble the view should scroll to: the newest message after the first
        /// page, a just-sent text, or a photo that was sent successfully.
        /// </summary>
        public Interaction<BaseMessageViewModel> ScrollToMessageInteraction { get; }

        /// <summary>
        /// Raised on any tap routed through OnTapCommand and carries no data. The view decides what
        /// a tap does.
        /// </summary>
        public Interaction OnTapInteraction { get; }

        #endregion

        #region Public Properties

        public string FilterText
        {
            get
            {
                return filterText;
            }

            set
            {
                if (string.Equals(filterText, value, StringComparison.Ordinal))
                {
                    return;
                }

                filterText = value;
                OnPropertyChanged();
            }
        }

        public string GroupId
        {
            get
            {
                return groupId;
            }

            private set
            {
                if (string.Equals(groupId, value, StringComparison.Ordinal))
                {
                    return;
                }

                groupId = value;
                OnPropertyChanged();
            }
        }

        public string GroupName
        {
            get
            {
                return groupName;
            }

            private set
            {
                if (string.Equals(groupName, value, StringComparison.Ordinal))
                {
                    return;
                }

                groupName = value;
                OnPropertyChanged();
            }
        }

        public string TextToSend
        {
            get
            {
                return textToSend;
            }

            set
            {
                if (string.Equals(textToSend, value, StringComparison.Ordinal))
                {
                    return;
                }

                textToSend = value;
                OnPropertyChanged();
            }
        }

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
                OnPropertyChanged();
            }
        }

        public bool IsLoadingMessages
        {
            get
            {
                return isLoadingMessages;
            }

            set
            {
                if (isLoadingMessages == value)
                {
                    return;
                }

                isLoadingMessages = value;
                OnPropertyChanged();
            }
        }

        public bool IsInitialLoad
        {
            get
            {
                return isInitialLoad;
            }

            set
            {
                if (isInitialLoad == value)
                {
                    return;
                }

                isInitialLoad = value;
                OnPropertyChanged();
            }
        }

        public bool IsPreviousMessagesAvailable
        {
            get
            {
                return isPreviousMessagesAvailable;
            }

            private set
            {
                if (isPreviousMessagesAvailable == value)
                {
                    return;
                }

                isPreviousMessagesAvailable = value;
                OnPropertyChanged();
            }
        }

        public bool ShowPage
        {
            get
            {
                return showPage;
            }

            set
            {
                if (showPage == value)
                {
                    return;
                }

                showPage = value;
                OnPropertyChanged();
            }
        }

        public bool IsPaid
        {
            get
            {
                return isPaid;
            }

            set
            {
                if (isPaid == value)
                {
                    return;
                }

                isPaid = value;
                OnPropertyChanged();
            }
        }

        public bool TradesOnly
        {
            get
            {
                return tradesOnly;
            }

            set
            {
                if (tradesOnly == value)
                {
                    return;
                }

                tradesOnly = value;
                OnPropertyChanged();
            }
        }

        public bool IsGroupFilterOn
        {
            get
            {
                return isGroupFilterOn;
            }
            set
            {
                if (isGroupFilterOn == value)
                {
                    return;
                }

                isGroupFilterOn = value;
                OnPropertyChanged();
            }
        }

        public bool IsMediaMessagingAllowed
        {
            get
            {
                return isMediaMessagingAllowed;
            }

            set
            {
                if (isMediaMessagingAllowed == value)
                {
                    return;
                }

                isMediaMessagingAllowed = value;
                // IsMediaNotAllowed is computed from this flag and IsTradingAllowed, so it is
                // announced here as well. Bindings to it would go stale otherwise.
                OnPropertyChanged(nameof(IsMediaNotAllowed));
                OnPropertyChanged(nameof(IsMediaMessagingAllowed));
            }
        }

        public bool IsTradingAllowed
        {
            get
            {
                return isTradingAllowed;
            }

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

        public bool IsTextMessagingAllowed
        {
            get
            {
                return isTextMessagingAllowed;
            }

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
        /// True only when the member can neither share images nor post trades. For example, with
        /// media false and trading false it is true, and it turns false as soon as either right is
        /// granted.
        /// </summary>
        public bool IsMediaNotAllowed => !IsMediaMessagingAllowed && !IsTradingAllowed;

        public InsertableRangeCollection<BaseMessageViewModel> Messages
        {
            get
            {
                return messages;
            }

            set
            {
                // Compares the current instance to the new one with object.Equals. Assigning the
                // same collection again raises no change notification.
                if (object.Equals(Messages, value))
                {
                    return;
                }

                messages = value;
                OnPropertyChanged();
            }
        }

        #endregion

        public GroupChatViewModel(
            IGroupChatMessagesQuery groupMessagesQuery,
            IGroupQuery groupQuery,
            IPhotoService photoService,
            ISendMessageCommand sendMessageCommand,
            IUserSettings userSettings,
            IExecutionSettings executionSettings,
            IGroupFiltersQuery groupFiltersQuery,
            IDebugLogger debugLogger,
            IGroupStream groupStream,
            IReadAllGroupMessagesCommand readAllGroupMessagesCommand)
            : base()
        {
            this.groupMessagesQuery = groupMessagesQuery;
            this.groupQuery = groupQuery;
            this.photoService = photoService;
            this.sendMessageCommand = sendMessageCommand;
            this.userSettings = userSettings;
            this.executionSettings = executionSettings;
            this.groupFiltersQuery = groupFiltersQuery;
            this.debugLogger = debugLogger;
            this.groupStream = groupStream;
            this.readAllGroupMessagesCommand = readAllGroupMessagesCommand;

            ScrollToMessageInteraction = new Interaction<BaseMessageViewModel>();
            OnTapInteraction = new Interaction();

            // Each async command is disabled while IsBusy is set, and most handlers also check
            // IsBusy themselves. A re-entrant tap that slips past the can-execute check still does
            // nothing.
            CameraCommand = new AsyncCommand(OnCamera, () => { return !IsBusy; });
            TradeCommand = new AsyncCommand(OnTradeCommand, () => { return !IsBusy; });
            TradeDetailCommand = new AsyncCommand<TradeItemViewModel>(OnTradeDetailCommand, canExecute: _ => !IsBusy);
            SendMsgCommand = new AsyncCommand(OnSend, () => { return !IsBusy; });
            // GroupInfoCommand also needs ShowPage, so it is disabled after a failed group load
            // that left nothing on screen. The load handlers raise CanExecuteChanged to refresh
            // it.
            GroupInfoCommand = new AsyncCommand(OnGroupInfo, () => { return !IsBusy && ShowPage ; });
            RetryCommand = new Command(OnRetryLoad);
            // The handlers run from async lambdas inside plain Commands. Exceptions the handlers
            // do not catch themselves are not seen by the command.
            ErrorTappedCommand = new Command<BaseMessageViewModel>(async vm => await OnErrorTapped(vm));
            FromTappedCommand = new Command<BaseMessageViewModel>(async vm => await OnFromTapped(vm));
            MediaImageTappedCommand = new Command<MediaMessageViewModel>(async vm => await OnMediaImageTapped(vm));
            ActionCommand = new Command(OnAction);
            OnTapCommand = new Command(OnTap);
        }

        #region Public Methods

        /// <summary>
        /// Copies the navigation values and resets the history flag. Call it before
        /// OnViewAppearing, because GetGroup and IsCurrentUser read what it sets.
        /// </summary>
        public void Init(NavParameter nav)
        {
            GroupId = nav.GroupId;
            GroupName = nav.GroupName;
            IsPreviousMessagesAvailable = false;
            currentUserId = userSettings.GetUserId();
        }

        /// <summary>
        /// Each appearance reloads the group. When that query completes, it loads the history or
        /// the messages since the newest one shown, and then re-subscribes to live updates.
        /// </summary>
        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            GetGroup();
        }

        /// <summary>
        /// Stops thumbnail downloads, the pending read-marker call and the live message stream
        /// while the view is hidden. OnViewAppearing starts them again through the load chain.
        /// </summary>
        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();

            imageLoadSubscription?.Dispose();
            displayedSubscription?.Dispose();
            UnsubscribeGroupUpdates();

            if (appLink == null)
            {
                return;
            }

            appLink.IsLinkActive = false;
        }

        #endregion

        #region Private Methods

        private void GetGroup()
        {
            // Drops any earlier group query, so repeated appearances or retries never deliver two
            // groups out of order.
            groupSubscription?.Dispose();
            groupSubscription = groupQuery.GetByGroupId(GroupId)
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(group =>
                {
                    // The field is set before the membership check, so even a group the user is
                    // not a member of is used for avatar data and for the completion step below.
                    this.group = group;

                    var groupMember = group.Contacts.FirstOrDefault(gm => IsCurrentUser(gm.UserId));

                    // If the current user is not a member, the rights and ShowPage keep their
                    // previous values. The completion handler still runs and loads messages.
                    if (groupMember == null)
                    {
                        return;
                    }

                    GroupName = group?.Name;
                    SetGroupMemberRights(group, groupMember);

                    GroupLoadSuccess();
                }, ex =>
                {
                    GroupLoadError();
                    ex.Log();
                }, () =>
                {
                    // The completion handler reads the field, not the lambda parameter. A group
                    // with no LastMessageTimestamp has nothing to load, so in that case neither
                    // RefreshMessages nor RefreshFinished is started from here.
                    if (!group.LastMessageTimestamp.HasValue)
                    {
                        return;
                    }

                    // On the first load, the query pages backwards from now to fetch the newest
                    // messages.
                    if (!Messages.Any())
                    {
                        RefreshMessages(DateTime.UtcNow, ScrollDirection.Backwards);
                        return;
                    }

                    // With messages already shown, only those newer than the last bubble are
                    // fetched. For example, after returning to the screen, any messages posted
                    // while it was hidden are filled in.
                    RefreshMessages(Messages.Last().Timestamp, ScrollDirection.Forwards); 
                });
        }

        /// <summary>
        /// Shows the page and re-evaluates GroupInfoCommand, whose can-execute depends on ShowPage.
        /// </summary>
        private void GroupLoadSuccess()
        {
            ShowPage = true;
            (GroupInfoCommand as AsyncCommand)?.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Keeps the page visible when messages are already on screen, so a failed refresh does not
        /// blank a working chat.
        /// </summary>
        private void GroupLoadError()
        {
            if (Messages != null && Messages.Any())
            {
                GroupLoadSuccess();
                return;
            }

            ShowPage = false;
            (GroupInfoCommand as AsyncCommand)?.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Worked cases. Under AdminOfAdminsOnly a non-admin gets media, trading and text all
        /// false, while an admin gets all true. Under AdminOnly a non-admin gets media and text but
        /// no trading. Under AllAllowedToPost everyone gets all three. Under any other restriction
        /// type trading is false even for admins.
        /// </summary>
        private void SetGroupMemberRights(Group group, GroupMember groupMember)
        {
            IsMediaMessagingAllowed = groupMember.Role == GroupRole.Administrator ||
                !(group.GroupRestrictionType == GroupRestrictionType.AdminOfAdminsOnly);

            IsTradingAllowed = group.GroupRestrictionType == GroupRestrictionType.AllAllowedToPost ||
                ((group.GroupRestrictionType == GroupRestrictionType.AdminOfAdminsOnly ||
                group.GroupRestrictionType == GroupRestrictionType.AdminOnly) &&
                groupMember.Role == GroupRole.Administrator);

            // Text is refused only under AdminOfAdminsOnly for a member who is not an
            // administrator. Every other combination yields true.
            IsTextMessagingAllowed = group.GroupRestrictionType != GroupRestrictionType.AdminOfAdminsOnly ||
                ((group.GroupRestrictionType == GroupRestrictionType.AdminOfAdminsOnly ||
                group.GroupRestrictionType == GroupRestrictionType.AdminOnly) &&
                groupMember.Role == GroupRole.Administrator);
        }

        /// <summary>
        /// Loads one page of up to pageSize events from the given timestamp in the given direction
        /// and merges it into Messages. Its completion, RefreshFinished, continues the load chain.
        /// </summary>
        private void RefreshMessages(DateTime timestamp, ScrollDirection refreshDirection)
        {
            IsLoadingMessages = true;

            // Cancels a page query still in flight, so an older query cannot append after a newer
            // one.
            messagesSubscription?.Dispose();
            messagesSubscription = groupMessagesQuery.GetByGroupId(GroupId, timestamp, refreshDirection, pageSize)
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(items =>
                {
                    try
                    {
                        // An empty page returns without touching the history flag.
                        // IsLoadingMessages stays set until completion calls RefreshFinished.
                        if (items == null || !items.Any())
                        {
                            return;
                        }

                        // All returns true when the page has no activity events at all, so the
                        // flag stays on. It turns off only when the creation event itself is in
                        // the page.
                        IsPreviousMessagesAvailable = items.OfType<ActivityFeedEventModel>().All(m => m.ActivityType != ActivityType.CreateGroup);

                        // Items already shown are removed by Id. Overlapping pages or messages
                        // already added from the stream therefore never appear twice.
                        var filteredItems = items.Where(i => !Messages.Any(m => m.Id == i.Id)).ToList();

                        if (!filteredItems.Any())
                        {
                            return;
                        }

                        // The first page is sorted by timestamp ascending and the view scrolls to
                        // its last, newest bubble. IsLoadingMessages is cleared later by
                        // RefreshFinished.
                        if (IsInitialLoad)
                        {
                            IsLoadingMessages = true;

                            Messages.AddRange(
                                filteredItems
                                    .Select(CreateMessage)
                                    .Where(m => m != null)
                                    .OrderBy(x => x.Timestamp)
                                    .ToArray());

                            ScrollToMessageInteraction?.Raise(Messages.LastOrDefault());

                            IsInitialLoad = false;
                        }
                        else
                        {
                            // Later pages are appended after the existing bubbles. They keep the
                            // list ascending because forward pages only hold events after the
                            // current last timestamp.
                            IsLoadingMessages = true;

                            // Later pages are sorted oldest first, the reverse of
                            // MessageSortComparer, and then appended.
                            filteredItems.Sort((m1, m2) => MessageSortComparer(m2, m1));

                            Messages.AddRange(filteredItems
                                .Select(CreateMessage)
                                .Where(m => m != null));

                            IsLoadingMessages = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        ex.Log();
                    }
                }, ex =>
                {
                    IsLoadingMessages = false;

                    if (Messages != null && Messages.Any())
                    {
                        RefreshFinished();
                        GroupLoadSuccess();
                    }
                }, RefreshFinished);
        }

        /// <summary>
        /// Replaces the previous stream subscription and then asks the stream to start sending
        /// updates for this group. Incoming events are appended as new bubbles.
        /// </summary>
        private void SubscribeToGroupUpdates()
        {
            groupMessageUpdateSubscription?.Dispose();

            groupMessageUpdateSubscription = groupStream.MessageUpdates
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(groupMessage => {
                    // Drops events without a group Id, events for other groups and events without
                    // a payload.
                    if (string.IsNullOrEmpty(groupMessage?.GroupId) ||
                    (groupMessage?.GroupId != GroupId ||
                    groupMessage.FeedEventModel == null))
                    {
                        return;
                    }

                    // Stream events that arrive during a page load are dropped instead of being
                    // interleaved with the page being added.
                    if (IsLoadingMessages)
                    {
                        return;
                    }

                    // Skips events whose Id is already shown. This includes the user's own sends,
                    // whose bubbles were added with the same Id before sending.
                    if (Messages.Any(m => m.Id == groupMessage.FeedEventModel.Id))
                    {
                        return;
                    }

                    var message = CreateMessage(groupMessage.FeedEventModel);

                    if (message == null)
                    {
                        return;
                    }

                    Messages.Add(message);

                    if (groupMessage.FeedEventModel is MediaFeedEventModel)
                    {
                        // A new media bubble has no thumbnail yet, so a new download run is
                        // started for the media messages now in the list.
                        ImageLoadWorkaround();
                    }
                }, _ => { });

            // Stream and subscribe errors are ignored, and the result only writes a debug line.
            // The subscription handle is not kept.
            groupStream.SubscribeAsync(GroupId).ToObservable()
                .SubscribeOn(Scheduler.Default)
                .Subscribe(_ => {
                    debugLogger.WriteLine("Subscribed to group updates");
                }, _ => { });
        }

        /// <summary>
        /// Clearing the field after disposal lets a later SubscribeToGroupUpdates start from a
        /// clean state.
        /// </summary>
        private void UnsubscribeGroupUpdates()
        {
            groupMessageUpdateSubscription?.Dispose();
            groupMessageUpdateSubscription = null;
        }

        /// <summary>
        /// Sorts newest first. For times 10:00 and 10:05, Compare(10:00, 10:05) returns
        /// 10:05.CompareTo(10:00), which is positive, so 10:05 comes first.
        /// </summary>
        private int MessageSortComparer(FeedEventModel m1, FeedEventModel m2)
        {
            return m2.EventTimeUtc.CompareTo(m1.EventTimeUtc);
        }

        /// <summary>
        /// Maps each event type to its bubble view model, and the first matching type wins. Order
        /// events produce the same trade bubble type as trades, and any unrecognised type yields
        /// null, which every caller skips.
        /// </summary>
        private BaseMessageViewModel CreateMessage(FeedEventModel item)
        {
            if (item is CommentFeedEventModel comment)
            {
                return CreateTextMessage(comment);
            }

            if (item is TradeFeedEventModel trade)
            {
                return CreateTradeMessage(trade);
            }

            if (item is OrderFeedEventModel order)
            {
                return CreateOrderMessage(order);
            }

            if (item is MediaFeedEventModel mediaEvent)
            {
                return CreateMediaMessage(mediaEvent);
            }

            if (item is ActivityFeedEventModel activity)
            {
                return CreateActivityMessage(activity);
            }

            return null;
        }

        private BaseMessageViewModel CreateTextMessage(CommentFeedEventModel item)
        {
            var viewmodel = new TextMessageViewModel { ErrorTappedCommand = ErrorTappedCommand };
            SetTextMessageProperties(viewmodel, item);
            return viewmodel;
        }

        private void SetTextMessageProperties(TextMessageViewModel message, CommentFeedEventModel item)
        {
            SetBaseMessageProperties(message, item);
            message.TextMsg = item.Text;
        }

        private BaseMessageViewModel CreateMediaMessage(MediaFeedEventModel item)
        {
            var viewmodel = new MediaMessageViewModel { ErrorTappedCommand = ErrorTappedCommand, ImageTappedCommand = MediaImageTappedCommand };
            SetMediaMessageProperties(viewmodel, item);
            return viewmodel;
        }

        private BaseMessageViewModel CreateActivityMessage(ActivityFeedEventModel item)
        {
            // Activity bubbles carry only the activity type plus the common fields, and they get
            // none of the tap commands.
            var viewmodel = new ActivityMessageViewModel { ActivityType = item.ActivityType };
            SetBaseMessageProperties(viewmodel, item);
            return viewmodel;
        }

        private void SetMediaMessageProperties(MediaMessageViewModel message, MediaFeedEventModel item)
        {
            SetBaseMessageProperties(message, item);
            message.MediaType = item.MediaType.ToImageType();
            message.MediaToken = item.MediaToken;
        }

        private BaseMessageViewModel CreateTradeMessage(TradeFeedEventModel item)
        {
            // Trades and orders share TradeMessageViewModel. Only the Set...Properties step
            // differs, and it fills the Trade item from either a trade event or an order event.
            var viewmodel = new TradeMessageViewModel
            {
                IsFromCurrentUser = IsCurrentUser(item.UserId),
                Trade = new TradeItemViewModel
                {
                    UserId = item.UserId,
                    ProductType = item.ProductType,
                }
            };

            SetTradeMessageProperties(viewmodel, item);

            return viewmodel;
        }

        private BaseMessageViewModel CreateOrderMessage(OrderFeedEventModel item)
        {
            var viewmodel = new TradeMessageViewModel
            {
                IsFromCurrentUser = IsCurrentUser(item.UserId),
                Trade = new TradeItemViewModel
                {
                    UserId = item.UserId,
                    ProductType = item.ProductType,
                }
            };

            SetOrderMessageProperties(viewmodel, item);

            return viewmodel;
        }

        private void SetTradeMessageProperties(TradeMessageViewModel message, TradeFeedEventModel item)
        {
            SetBaseMessageProperties(message, item);
            message.Trade.Id = item.TradeId;
            message.Trade.MarketId = item.MarketId;
            message.Trade.MarketName = item.MarketName;
            message.Trade.TradeDirection = item.TradeDirection;
            // A close price marks the trade as complete. For example, an event with ClosePrice
            // 1.25 gets status Complete, Buy and Sell price 1.25, and a close timestamp equal to
            // the event time. Without a close price the status is Open and the close timestamp is
            // null.
            message.Trade.TradeStatus = item.ClosePrice.HasValue ? TradeStatus.Complete : TradeStatus.Open;
            message.EventDescription = item.EventDescription.ToString();
            message.Trade.OpenPrice = item.OpenPrice;
            message.Trade.StopPrice = item.StopPrice;
            message.Trade.LimitPrice = item.LimitPrice;
            message.Trade.QuantityConversionFactor = item.QuantityConversionFactor;
            message.Trade.BetPer = item.BetPer;
            message.Trade.Quantity = item.Quantity;
            message.Trade.OpenPrice = item.OpenPrice;
            message.Trade.CloseTimestamp = item.ClosePrice.HasValue ? item.EventTimeUtc : (DateTime?)null;
            message.Trade.BuyPrice = item.ClosePrice;
            message.Trade.SellPrice = item.ClosePrice;
            message.Trade.ProfitOrLoss = item.RealisedPnL;
            message.EventTimeUtc = item.EventTimeUtc;
            message.Trade.ExecutionProvider = item.ExecutionProvider;
            message.Trade.CurrencyCode = item.CurrencyCode;
            message.Social.CopyCount = item.CopiedCounter;
            message.Social.CommentCount = item.CommentCount;
            message.Social.InverseCount = item.InverseCount;
            message.Social.LikeCount = item.LikeCount;
        }

        private void SetOrderMessageProperties(TradeMessageViewModel message, OrderFeedEventModel item)
        {
            SetBaseMessageProperties(message, item);
            message.Trade.Id = item.OrderId;
            message.Trade.MarketId = item.MarketId;
            message.Trade.MarketName = item.MarketName;
            message.Trade.TradeDirection = item.TradeDirection;
            message.EventDescription = item.EventDescription.ToString();
            // For an order the trigger price is shown where a trade shows its open price.
            message.Trade.OpenPrice = item.TriggerPrice;
            // A cancelled order gets status Cancelled and a close timestamp at the event time.
            // Every other order description is shown as Pending with no close timestamp.
            message.Trade.TradeStatus = item.EventDescription == EventDescription.Cancelled ? TradeStatus.Cancelled : TradeStatus.Pending;
            message.Trade.StopPrice = item.StopPrice;
            message.Trade.LimitPrice = item.LimitPrice;
            message.Trade.QuantityConversionFactor = item.QuantityConversionFactor;
            message.Trade.BetPer = item.BetPer;
            message.Trade.Quantity = item.Quantity;
            message.Trade.CloseTimestamp = item.EventDescription == EventDescription.Cancelled ? item.EventTimeUtc : (DateTime?)null;
            message.EventTimeUtc = item.EventTimeUtc;
            message.Trade.ExecutionProvider = item.ExecutionProvider;
            message.Trade.CurrencyCode = item.CurrencyCode;
            message.Social.CopyCount = item.CopiedCounter;
            message.Social.CommentCount = item.CommentCount;
            message.Social.InverseCount = item.InverseCount;
            message.Social.LikeCount = item.LikeCount;
        }

        /// <summary>
        /// Fills the fields every bubble shares: Id for deduplication, the timestamp for ordering
        /// and display, sender data and the sender-tap command.
        /// </summary>
        private void SetBaseMessageProperties(BaseMessageViewModel viewmodel, FeedEventModel item)
        {
            viewmodel.Id = item.Id;
            viewmodel.Timestamp = item.EventTimeUtc;
            viewmodel.FromTappedCommand = FromTappedCommand;
            viewmodel.From = item.FirstName.ConcatFirstNameLastName(item.LastName);
            // The avatar initials are built from "First Last". The display name is built
            // separately by ConcatFirstNameLastName.
            viewmodel.Abbreviation = $"{item.FirstName} {item.LastName}".CreateAvatarAbbreviation();
            viewmodel.UserId = item.UserId;
            viewmodel.SentTime = item.EventTimeUtc;
            viewmodel.IsFromCurrentUser = IsCurrentUser(item.UserId);
            // Avatar freshness and demo status come from the sender's entry in the loaded group. A
            // sender missing from the group, or a group not yet loaded, gets a null photo stamp
            // and IsDemo true.
            viewmodel.LastPhotoUpload = group?.Contacts?.FirstOrDefault(gm => gm.UserId == item.UserId || gm.UserId == item.UserId)?.LastPhotoUploaded;
            viewmodel.IsDemo = group?.Contacts?.FirstOrDefault(gm => gm.UserId == item.UserId || gm.UserId == item.UserId)?.IsDemo ?? true;
        }

        /// <summary>
        /// Retries the group load from the error view. The try covers only the synchronous setup in
        /// GetGroup, because query failures arrive through that subscription's error handler, and
        /// IsBusy is cleared as soon as the query has been started.
        /// </summary>
        private void OnRetryLoad()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            try
            {
                GetGroup();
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
        /// Opens the group wall using the loaded group's Id rather than the navigation GroupId.
        /// </summary>
        private async Task OnGroupInfo()
        {
            await this.Show<GroupWallListViewModel>(new GroupWallListViewModel.NavObj(group.Id));
        }

        /// <summary>
        /// Opens the market list with this group set as the target for posting trades.
        /// </summary>
        private async Task OnTradeCommand()
        {
            await this.Show<CategoryListViewModel>(new CategoryListViewModel.NavObj() { PostTradesToGroupId = GroupId});
        }

        private async Task OnTradeDetailCommand(TradeItemViewModel vm)
        {
            // Opening trade details needs a configured execution provider. When the setting is
            // null or whitespace, the tap does nothing.
            if (String.IsNullOrWhiteSpace(executionSettings.GetExecutionProvider()))
            {
                return;
            }

            await this.Show<Trade.CommentListViewModel>(new Trade.CommentListViewModel.NavigationParameter()
            {
                IsOrder = vm.IsOrder,
                ExecutionProvider = vm.ExecutionProvider,
                TradeId = vm.Id
            });
        }

        /// <summary>
        /// Picks a photo, shows it at once as a new media bubble, then sends it. A cancelled pick
        /// returns quietly, while any failure shows a photo error alert and leaves the bubble
        /// marked with IsError.
        /// </summary>
        private async Task OnCamera()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            try
            {
                FileResult file = await MediaPicker.PickPhotoAsync();

                if (file == null)
                {
                    return;
                }

                // A fresh token identifies the image. The same token names the local copy, the
                // bubble and the sent message, so a later resend and the full-image view can find
                // the image again.
                var viewModel = new MediaFeedEventModel
                {
                    MediaType = file.ContentType,
                    MediaToken = Guid.NewGuid().ToString("N"),
                    Data = await file.ToBytes(),
                    FirstName = userSettings.GetFirstName(),
                    LastName = userSettings.GetLastName(),
                    UserId = userSettings.GetUserId(),
                    EventTimeUtc = DateTime.UtcNow
                };

                // The image bytes are stored under the group, token and image type that
                // OnErrorTapped later passes to GetCachedMediaMessage for a resend.
                photoService.SaveChatMedia(GroupId, viewModel.MediaToken, file.ContentType.ToImageType(), viewModel.Data);
                var message = CreateMediaMessage(viewModel);
                ImageLoadWorkaround();
                Messages.Add(message);

                try
                {
                    await sendMessageCommand.Send(GroupId, viewModel);
                }
                catch
                {
                    // The bubble stays in the list flagged with IsError, so the user can tap it to
                    // retry. Rethrowing sends control to the alert below.
                    message.IsError = true;
                    throw;
                }

                // The view scrolls to the new photo only after a successful send.
                ScrollToMessageInteraction?.Raise(message);
            }
            catch (Exception ex)
            {
                // Logs the failure, then shows the user a photo error alert.
                debugLogger.WriteLine($"Error updating photo - {ex.Message}");                
                await this.DisplayAlert(Resources.GroupChatView_PhotoError_Title, Resources.GroupChatView_PhotoError_Desc, Resources.AlertMessage_OK);
                ex.Log();
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Opens the full media view for a tapped image, identified by group, token and type.
        /// Nothing happens while busy.
        /// </summary>
        private async Task OnMediaImageTapped(MediaMessageViewModel viewmodel)
        {
            if (IsBusy)
            {
                return;
            }

            var obj = new GroupChatMediaViewModel.NavObj 
            {
                GroupId = GroupId,
                MediaType = viewmodel.MediaType,
                MediaToken = viewmodel.MediaToken
            };

            await this.Show<GroupChatMediaViewModel>(obj);
        }

        /// <summary>
        /// Offers resend choices for a bubble whose send failed. Bubbles without IsError, and taps
        /// while busy, are ignored.
        /// </summary>
        private async Task OnErrorTapped(BaseMessageViewModel viewmodel)
        {
            if (IsBusy)
            {
                return;
            }

            if (!viewmodel.IsError)
            {
                return;
            }

            // The sheet offers Cancel, Try again and Delete, and the chosen label is compared with
            // those same resource strings.
            var result = await this.DisplayActionSheet(Resources.GroupChatView_ResendAction_Title, Resources.AlertMessage_Cancel, null, 
                Resources.GroupChatView_ResendAction_TryAgain, Resources.GroupChatView_ResendAction_Delete);

            if (result == Resources.AlertMessage_Cancel)
            {
                return;
            }

            if (result == Resources.GroupChatView_ResendAction_TryAgain)
            {
                try
                {
                    switch (viewmodel)
                    {
                        case TextMessageViewModel textMessage:
                            // The resend reuses the bubble's Id with a fresh timestamp and the
                            // current user's details, so the bubble and the sent message keep the
                            // same identity.
                            await sendMessageCommand.Send(GroupId, new CommentFeedEventModel
                            {
                                Id = textMessage.Id,
                                EventTimeUtc = DateTime.UtcNow,
                                FirstName = userSettings.GetFirstName(),
                                LastName = userSettings.GetLastName(),
                                UserId = userSettings.GetUserId(),
                                Text = textMessage.TextMsg
                            });
                            break;

                        case MediaMessageViewModel mediaMessage:
                            // The image is read back from the local cache. If it is missing, the
                            // method returns and the bubble keeps its IsError flag.
                            var data = await photoService.GetCachedMediaMessage(GroupId, mediaMessage.MediaToken, mediaMessage.MediaType);

                            if (data == null)
                            {
                                return;
                            }

                            await sendMessageCommand.Send(GroupId, new MediaFeedEventModel
                            {
                                Id = mediaMessage.Id,
                                EventTimeUtc = DateTime.UtcNow,
                                MediaType = mediaMessage.MediaType == ImageType.Png ? "image/png" : "image/jpg" ,
                                MediaToken = mediaMessage.MediaToken,
                                Data = data,
                                UserId = userSettings.GetUserId(),
                                FirstName = userSettings.GetFirstName(),
                                LastName = userSettings.GetLastName(),
                            });
                            break;
                    }

                    // The error flag is cleared only after a send succeeds. A failed resend is
                    // logged, and the bubble stays flagged for another attempt.
                    viewmodel.IsError = false;
                }
                catch (Exception ex)
                {
                    ex.Log();
                }
            }
        }

        /// <summary>
        /// Opens the sender's profile. A null bubble or a null UserId leaves without navigating,
        /// and the finally block still clears IsBusy.
        /// </summary>
        private async Task OnFromTapped(BaseMessageViewModel viewmodel)
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            try
            {
                var obj = new ProfileViewModel.NavObj
                {
                    UserId = viewmodel?.UserId
                };

                if (obj.UserId == null)
                {
                    return;
                }

                await this.Show<ProfileViewModel>(obj);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Sends the typed text as a comment. Empty or whitespace input is ignored, and nothing is
        /// sent while another action is busy.
        /// </summary>
        private async Task OnSend()
        {
            if (IsBusy)
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(TextToSend))
            {
                return;
            }

            IsBusy = true;

            try
            {
                var message = new CommentFeedEventModel
                {
                    Id = Guid.NewGuid().ToString("N"),
                    UserId = userSettings.GetUserId(),
                    Text = TextToSend,
                    EventTimeUtc = DateTime.UtcNow,
                    FirstName = userSettings.GetFirstName(),
                    LastName = userSettings.GetLastName()
                };

                // The bubble is added and the input cleared before the network call, so the
                // message shows at once and the user can keep typing.
                var vm = CreateTextMessage(message);

                Messages.Add(vm);
                TextToSend = string.Empty;
                ScrollToMessageInteraction?.Raise(vm);

                try
                {
                    await sendMessageCommand.Send(GroupId, message);
                    // On failure the bubble stays in the list with IsError set and is not removed,
                    // so OnErrorTapped can resend it under the same Id.
                    vm.Id = message.Id;
                }
                catch
                {
                    vm.IsError = true;
                }
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Tells the server the chat has been read up to the newest bubble. Nothing is sent when
        /// the list is empty, when that Id was already confirmed, or when the group has no Id yet.
        /// </summary>
        private void SendDisplayedMessage()
        {
            var lastMessageId = Messages.LastOrDefault()?.Id;

            if (lastMessageId == null)
            {
                return;
            }

            // For example, if two refreshes end on the same last message, the second call stops
            // here and makes no server call.
            if (string.Equals(lastMessageId, lastDisplayedMessageId, StringComparison.Ordinal))
            {
                return;
            }

            var groupId = group?.Id;

            if (string.IsNullOrWhiteSpace(groupId))
            {
                return;
            }

            // A read call still pending for an older message is dropped in favour of the newest
            // one.
            displayedSubscription?.Dispose();
            displayedSubscription = readAllGroupMessagesCommand.Execute(groupId, lastMessageId)
                .ToObservable()
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(_ => {
                    // The Id is recorded only on success, so a failed call is repeated on the next
                    // refresh. Errors are ignored.
                    lastDisplayedMessageId = lastMessageId;

                }, _ => { });

            if (group == null)
            {
                return;
            }

            // The local group is updated at once, without waiting for the server call to finish.
            group.DisplayedToId = lastMessageId;
        }

        private async Task DownloadThumbnails(MediaMessageViewModel message)
        {
            try
            {
                if (message.ImageSource != null)
                {
                    return;
                }

                string path = await photoService.DownloadMediaThumbnail(GroupId, message.MediaToken, message.MediaType);

                if (path != null)
                {
                    message.ImageSource = ImageSource.FromFile(path);
                }
            }
            catch
            {
                debugLogger.WriteLine("Unable to download image for media message " + message.Id);
            }
        }

        /// <summary>
        /// Loads this group's filter settings and updates the banner. The subscription is not kept,
        /// so it runs to completion even after the view disappears.
        /// </summary>
        private void UpdateFilterBanner()
        {
            groupFiltersQuery.GetByGroupId(GroupId)
                .ToObservable()
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(groupFilters =>
                {
                    IsGroupFilterOn = groupFilters.IsApplied;

                    numberOfFiltersApplied = groupFilters.NumberOfFiltersApplied;

                    // With exactly one filter, the header names it, checking admins-only first,
                    // then comments-only, and otherwise trades. With zero filters FilterText keeps
                    // its previous value.
                    if (numberOfFiltersApplied == 1)
                    {
                        FilterText = groupFilters.AdminsOnly
                            ? Resources.GroupChatFilterHeader_Admin
                            : groupFilters.CommentsOnly
                                ? Resources.GroupChatFilterHeader_Comment
                                : Resources.GroupChatFilterHeader_Trades;
                    }

                    // With two or more filters, one combined header is shown instead of naming
                    // each filter.
                    if (numberOfFiltersApplied > 1)
                    {
                        FilterText = Resources.GroupChatFilterHeader_Multi;
                    }
                });
        }

        /// <summary>
        /// Downloads thumbnails for media bubbles that have a token and no attempted download yet,
        /// one after another. Each result is applied to the matching bubble as it arrives.
        /// </summary>
        private void ImageLoadWorkaround()
        {
            imageLoadSubscription?.Dispose();

            // The candidates are copied to a list at call time, so bubbles added later wait for
            // the next run. Concat starts each download only after the previous one finishes, and
            // an error ends the rest of the run.
            imageLoadSubscription = Messages.OfType<MediaMessageViewModel>()
                .Where(m => !m.HasAttemptedDownload && !string.IsNullOrEmpty(m.MediaToken))
                .ToList()
                .Select(m => Observable.FromAsync(async () =>
                {
                    var path = await photoService.DownloadMediaThumbnail(GroupId, m.MediaToken, m.MediaType);

                    return new ChatImageLoadWorkaroundMessage<MediaMessageViewModel, string>(m, path);
                }))
                .Concat()
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(item =>
                {
                    // The bubble is looked up again by Id in the live list, so a result for a
                    // bubble that is no longer shown is dropped.
                    var message = Messages.OfType<MediaMessageViewModel>()
                        .FirstOrDefault(m => m.Id == item.Message.Id);

                    if (message == null)
                    {
                        return;
                    }

                    // The bubble is marked as attempted only after its download returns, so
                    // bubbles left out by a cancelled or failed run are tried again next time.
                    message.HasAttemptedDownload = true;
                    message.ImageSource = ImageSource.FromFile(item.File);
                }, ex => ex.Log()); 
        }

        /// <summary>
        /// Plain string equality against the Id loaded in Init. A message whose UserId matches it
        /// is shown as the user's own.
        /// </summary>
        private bool IsCurrentUser(string userId)
        {
            return userId == currentUserId;
        }

        /// <summary>
        /// Shows the share sheet. An async void handler has nowhere to send exceptions, so they are
        /// caught here, shown as a general error alert and logged.
        /// </summary>
        private async void OnAction()
        {
            try
            {
                var actions = new List<string>();

                // Only options the member's rights allow are offered. With neither right the sheet
                // shows only Cancel.
                if (IsTradingAllowed)
                {
                    actions.Add(Resources.GroupChatActionSheet_Trade);
                }

                if (IsMediaMessagingAllowed)
                {
                    actions.Add(Resources.GroupChatActionSheet_Image);
                }

                // Each chosen label is compared with the same resource strings used to build the
                // sheet, and the matching handler is awaited.
                var action = await this.DisplayActionSheet(
                                Resources.GroupChatActionSheet_Sharing,
                                Resources.GroupChatActionSheet_Cancel,
                                null,
                                actions.ToArray());

                if (action == Resources.GroupChatActionSheet_Trade)
                {
                    await OnTradeCommand();
                }

                if (action == Resources.GroupChatActionSheet_Image)
                {
                    await OnCamera();
                }
            }
            catch (Exception ex)
            {
                await this.DisplayAlert(Resources.UnobservedTaskException_Title, Resources.UnobservedTaskException_Description, Resources.AlertMessage_OK);
                ex.Log();
            }
        }

        /// <summary>
        /// Forwards the tap to the view through OnTapInteraction. The parameter is ignored.
        /// </summary>
        private void OnTap(object obj)
        {
            OnTapInteraction.Raise();
        }

        /// <summary>
        /// Last step of the load chain. It is called on page-query completion, and on query error
        /// when messages exist. It clears the loading flag and then starts read marking, the filter
        /// banner, thumbnail downloads and the live-update subscription.
        /// </summary>
        private void RefreshFinished()
        {
            IsLoadingMessages = false;
            SendDisplayedMessage();
            UpdateFilterBanner();
            ImageLoadWorkaround();
            SubscribeToGroupUpdates();
        }

        /// <summary>
        /// Navigation payload that Init copies into GroupId and GroupName.
        /// </summary>
        public class NavParameter
        {
            /// <summary>
            /// The null! initialisers only silence nullable warnings, so the navigating caller must
            /// assign both values.
            /// </summary>
            public string GroupId { get; set; } = null!;
            public string GroupName { get; set; } = null!;
        }
        #endregion
    }
}
