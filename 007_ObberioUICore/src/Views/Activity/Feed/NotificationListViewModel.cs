/*
 * Keeps a newest-first list of notification rows in sync with a reactive query while the page is
 * visible, and opens the comment list or trade detail when a row is tapped. OnViewAppearing
 * subscribes to INotificationListQuery, and each batch it emits is merged by Id into the
 * Notifications collection. Rows are built and refreshed through CreateViewModel and
 * UpdateViewModel, which share one ColorMapper so each user id maps to its colour consistently.
 * Init must run before the first batch arrives, because every new row copies currentUserId. Each
 * row assembles its own sentence from Span pieces through NotificationCopy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Concurrency;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmHelpers;
using MvvmHelpers.Commands;
using PropertyChanged;
using Obberio.Domain;
using Obberio.Domain.Logging;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Services;
using Obberio.UI.Core.Views.Trade;
using Xamarin.Forms;
using Command = Xamarin.Forms.Command;
using Xamarin.Forms.Internals;
using static Obberio.UI.Core.Queries.NotificationListQuery;
using System.Reactive.Linq;

namespace Obberio.UI.Core.Views.Activity.Feed
{
    public class NotificationListViewModel : BaseViewModel
    {
        private readonly INotificationListQuery notificationListQuery;
        private readonly IReadNotificationCommand readNotificationCommand;
        private readonly IPhotoService photoService;
        private readonly ISettingsService settingsService;
        private readonly IDebugLogger debugLogger;

        /// <summary>
        /// Holds the single live query subscription; it is replaced on every subscribe and disposed
        /// when the page disappears, so no two streams write into Notifications at once.
        /// </summary>
        private IDisposable listSubscription;
        /// <summary>
        /// Set only by Init and copied into each row at creation, where NotificationCopy compares
        /// it against user ids to choose "You", "you" or "your".
        /// </summary>
        private string currentUserId;

        private bool localIsRefreshing;
        private ObservableRangeCollection<NotificationItemViewModel> localNotifications = new ObservableRangeCollection<NotificationItemViewModel>();
        /// <summary>
        /// Compares y to x, so later timestamps sort first: a 10:05 item goes ahead of a 10:00
        /// item, and equal timestamps compare as 0.
        /// </summary>
        private readonly IComparer<NotificationItemViewModel> displayOrder = Comparer<NotificationItemViewModel>.Create((x, y) => y.Timestamp.CompareTo(x.Timestamp));
        /// <summary>
        /// One mapper per list, used for every associated user and instruction owner colour.
        /// </summary>
        private ColorMapper colorMapper = new ColorMapper();

        public NotificationListViewModel(
            INotificationListQuery notificationListQuery,
            IReadNotificationCommand readNotificationCommand,
            IPhotoService photoService,
            ISettingsService settingsService,
            IDebugLogger debugLogger)
        {
            this.notificationListQuery = notificationListQuery;
            this.readNotificationCommand = readNotificationCommand;
            this.photoService = photoService;
            this.settingsService = settingsService;
            this.debugLogger = debugLogger;

            RefreshCommand = new Command(OnRefreshCommand);
            ViewCommand = new AsyncCommand<NotificationItemViewModel>(OnViewNotificationItemCommand);
        }

        public void Init()
        {
            currentUserId = this.settingsService.GetCurrentUserId();
        }

        public ICommand RefreshCommand { get; }

        public ICommand ViewCommand { get; }

        public bool IsRefreshing
        {
            get => localIsRefreshing;
            set
            {
                // Assigning the same value raises no PropertyChanged, which also makes repeated
                // true assignments from OnRefreshCommand and SubscribeToNotificationListUpdates
                // harmless.
                if (localIsRefreshing == value)
                {
                    return;
                }

                localIsRefreshing = value;
                OnPropertyChanged();
            }
        }

        public ObservableRangeCollection<NotificationItemViewModel> Notifications
        {
            get => localNotifications;
            set
            {
                // Uses object.Equals, so reassigning the same collection instance raises no
                // notification.
                if (Equals(Notifications, value))
                {
                    return;
                }

                localNotifications = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Fires when the view (page) is appearing.
        /// Do anything that you need to begin doing while the view is present and active.
        /// </summary>
        public override void OnViewAppearing()
        {
            // Every appearance starts a fresh subscription; the previous one, if any, is disposed
            // inside the call.
            SubscribeToNotificationListUpdates();
        }

        /// <summary>
        /// Fires when the view (page) is disappearing.
        /// Do anything that you need done while the view is no longer active and on its way off.
        /// </summary>
        public override void OnViewDisappearing()
        {
            listSubscription?.Dispose();
            // Clearing the field makes the null-conditional dispose in
            // SubscribeToNotificationListUpdates a no-op on the next appearance.
            listSubscription = null;
        }

        private async Task OnViewNotificationItemCommand(NotificationItemViewModel vm)
        {
            // Drops further taps while a navigation is in progress; the finally block resets
            // IsBusy even if reading or navigation throws.
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            try
            {
                // Only Comment and Like lead anywhere; any other type just toggles IsBusy and
                // returns.
                switch (vm.NotificationType)
                {
                    case NotificationType.Comment:
                        var navParameter = new CommentListViewModel.NavigationParameter
                        {
                            TradeId = vm.InstructionId,
                            IsOrder = vm.IsOrder,
                            ExecutionProvider = vm.ExecutionProvider
                        };
                        // The read mark is awaited before navigating, but its failures are
                        // swallowed, so navigation always follows.
                        await ReadNotification(vm);
                        await this.Show<CommentListViewModel>(navParameter);
                        break;

                    case NotificationType.Like:
                        var nav = new TradeDetailViewModel.NavObj
                        {
                            Id = vm.InstructionId,
                            IsOrder = vm.IsOrder,
                            MarketName = vm.MarketName,
                            ExecutionProvider = vm.ExecutionProvider
                        };
                        await ReadNotification(vm);
                        await this.Show<TradeDetailViewModel>(nav);
                        break;
                }
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task ReadNotification(NotificationItemViewModel viewmodel)
        {
            // Rows already read skip the server call entirely.
            if (!viewmodel.IsUnread)
            {
                return;
            }

            try
            {
                await readNotificationCommand.Execute(viewmodel.Id);
            }
            catch (Exception)
            {
                // Do nothing about this, just fail silently.
            }
        }

        private void SubscribeToNotificationListUpdates()
        {
            IsRefreshing = true;
            // Disposing first stops an older stream from merging into Notifications alongside the
            // new one.
            listSubscription?.Dispose();
            // SubscribeOn moves subscription work to the default scheduler, while ObserveOn uses
            // the context captured at this call, so callbacks return to the caller's thread; when
            // called from the page, that is the UI thread that owns the bound collection.
            listSubscription = notificationListQuery.Get()
                                                    .SubscribeOn(Scheduler.Default)
                                                    .ObserveOn(SynchronizationContext.Current)
                                                    .Subscribe(
                                                        updates =>
                                                        {
                                                            // Each batch is ordered newest first and merged item
                                                            // by item by Id: unknown ids are inserted in sorted
                                                            // position, changed timestamps cause a
                                                            // remove-update-reinsert, and anything else is
                                                            // updated in place. For example, a known id whose
                                                            // timestamp moves from 10:00 to 10:07 is removed and
                                                            // reinserted at the top.
                                                            updates.OrderByDescending(item => item.Timestamp).ToList().ForEach(update =>
                                                            {
                                                                var vm = Notifications.FirstOrDefault(f => f.Id == update.Id);
                                                                if (vm == null)
                                                                {
                                                                    Notifications.AddSorted(CreateViewModel(update), displayOrder);
                                                                    return;
                                                                }

                                                                // AddSorted only places an item on insertion, so a
                                                                // row whose timestamp changed must leave the list
                                                                // and come back to land in the right position.
                                                                if (vm.Timestamp != update.Timestamp)
                                                                {
                                                                    Notifications.Remove(vm);
                                                                    UpdateViewModel(update, vm);    
                                                                    Notifications.AddSorted(vm, displayOrder);
                                                                    return;
                                                                }
                                                                
                                                                UpdateViewModel(update, vm);
                                                            });
                                                        },
                                                        ex =>
                                                        {
                                                            // Either an error or completion clears the refresh
                                                            // indicator; the error itself is not surfaced
                                                            // anywhere.
                                                            IsRefreshing = false;
                                                        },
                                                        () =>
                                                        {
                                                            IsRefreshing = false;
                                                        });
        }

        private void OnRefreshCommand()
        {
            // Pull-to-refresh replaces the existing subscription rather than asking the current
            // one for more data.
            IsRefreshing = true;
            SubscribeToNotificationListUpdates();
        }

        private void UpdateViewModel(NotificationItem model, NotificationItemViewModel vm)
        {
            // Next(0, 4) yields 0 to 3 inclusive and is used only as a fallback index into
            // colorMapper.Colors when the item has no InstructionUserId.
            var random = new Random();
            var randomNumber = random.Next(0, 4);

            // Users are replaced only when the model carries them; a null in the model leaves the
            // row's earlier user in place.
            if (model.MostRecentAssociatedUser != null)
            {
                vm.MostRecentAssociatedUser = new NotificationItemViewModel.AssociatedUser
                {
                    Name = model.MostRecentAssociatedUser.Name,
                    UserId = model.MostRecentAssociatedUser.UserId,
                    MappedColor = colorMapper.GetColor(model.MostRecentAssociatedUser.UserId)
                };
            }

            if (model.PreviousMostRecentAssociatedUser != null)
            {
                vm.PreviousMostRecentAssociatedUser = new NotificationItemViewModel.AssociatedUser
                {
                    Name = model.PreviousMostRecentAssociatedUser.Name,
                    UserId = model.PreviousMostRecentAssociatedUser.UserId,
                    MappedColor = colorMapper.GetColor(model.PreviousMostRecentAssociatedUser.UserId)
                };
            }

            vm.IsUnread = model.IsUnread;
            vm.MarketName = model.MarketName;
            vm.Timestamp = model.Timestamp;
            vm.AdditionalAssociatedUsersCount = model.AdditionalAssociatedUsersCount;
            // IsOrder is derived here rather than copied, and is what navigation passes on to the
            // next page.
            vm.IsOrder = model.InstructionType == InstructionType.Order;
            vm.InstructionFirstName = model.InstructionFirstName;
            vm.InstructionLastName = model.InstructionLastName;
            vm.HasCommented = model.HasCommented;

            // Map the trade/order owner's color since the notificationListItem's username might not be that of the instructions user.
            vm.InstructionColor = model.InstructionUserId != null ? colorMapper.GetColor(model.InstructionUserId) : colorMapper.Colors[randomNumber];
        }

        /// <summary>
        /// Identity fields and the current user id are set once at creation; every mutable field
        /// goes through UpdateViewModel, the same path later updates use.
        /// </summary>
        private NotificationItemViewModel CreateViewModel(NotificationItem model)
        {
            var vm = new NotificationItemViewModel
            {
                Id = model.Id,
                InstructionId = model.InstructionId,
                InstructionUserId = model.InstructionUserId,
                CurrentUserId = currentUserId,

                InstructionType = model.InstructionType,
                InstructionFirstName = model.InstructionFirstName,
                InstructionLastName = model.InstructionLastName,
                NotificationType = model.NotificationType,
                ExecutionProvider = model.ExecutionProvider
            };

            UpdateViewModel(model, vm);
            return vm;
        }

        /// <summary>
        /// The PropertyChanged weaving attribute adds change notification to the auto-properties,
        /// raising the event declared here, so updates made by UpdateViewModel reach bindings.
        /// </summary>
        [AddINotifyPropertyChangedInterface]
        public class NotificationItemViewModel : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public string Id { get; set; }
            public string InstructionId { get; set; }
            public InstructionType InstructionType { get; set; }
            public string InstructionUserId { get; set; }
            public string CurrentUserId { get; set; }
            public bool IsOrder { get; set; }
            /// <summary>
            /// Both values are read through MostRecentAssociatedUser, so they change when that user
            /// is replaced.
            /// </summary>
            public string Abbreviation { get => (MostRecentAssociatedUser?.Name).CreateAvatarAbbreviation(); }
            public ImageSource Photo { get => MostRecentAssociatedUser?.Photo; }
            public DateTime Timestamp { get; set; }
            /// <summary>
            /// Timestamp is converted to local time before formatting.
            /// </summary>
            public string TimestampDisplay { get => Timestamp.ToLocalTime().ToDisplayDateTime(); }
            public bool IsUnread { get; set; }
            public AssociatedUser MostRecentAssociatedUser { get; set; }
            public AssociatedUser PreviousMostRecentAssociatedUser { get; set; }
            public int AdditionalAssociatedUsersCount { get; set; }
            public string InstructionFirstName { get; set; }
            public string InstructionLastName { get; set; }
            public Color InstructionColor { get; set; }
            public bool HasCommented { get; set; }
            public string MarketName { get; set; }
            public NotificationType NotificationType { get; set; }
            public string ExecutionProvider { get; set; }

            /// <summary>
            ///  Built in dependent property to handle copy variations.
            /// </summary>
            public FormattedString NotificationCopy
            {
                get
                {
                    // The replacement is written into the stored AssociatedUser, so later reads of
                    // Name, Abbreviation included, see "You". The previous user gets lowercase
                    // "you" because that name always follows another name in the sentence.
                    if (MostRecentAssociatedUser != null)
                    {
                        MostRecentAssociatedUser.Name = CurrentUserId == MostRecentAssociatedUser.UserId ? "You" : MostRecentAssociatedUser.Name;
                    }

                    if (PreviousMostRecentAssociatedUser != null)
                    {
                        PreviousMostRecentAssociatedUser.Name = CurrentUserId == PreviousMostRecentAssociatedUser.UserId ? "you" : PreviousMostRecentAssociatedUser.Name;
                    }

                    var previousUserName = PreviousMostRecentAssociatedUser != null ? PreviousMostRecentAssociatedUser.Name : string.Empty;
                    var associatedUsersString = BuildAssociatedUsersString(MostRecentAssociatedUser?.Name, previousUserName, AdditionalAssociatedUsersCount);

                    var notificationType = GetDisplayNotificationType();
                    associatedUsersString.Spans.Add(CreateSpan(notificationType));

                    // Chooses the owner wording: an empty owner id or the current user gives
                    // "your"; an owner equal to the most recent actor with
                    // AdditionalAssociatedUsersCount below 2 gives "their"; otherwise the full
                    // name is used, as "First Last's". For example, with a count of 1 and the
                    // owner being the most recent actor, the result is "their".
                    var instructionUser = string.IsNullOrEmpty(InstructionUserId) || CurrentUserId == InstructionUserId
                                                        ? "your"
                                                        : InstructionUserId == MostRecentAssociatedUser?.UserId && AdditionalAssociatedUsersCount - 2 < 0
                                                        ? "their"
                                                        : InstructionFirstName + " " + InstructionLastName + "'s";

                    // Pronouns use the paragraph colour from resources, while a named owner is
                    // shown in InstructionColor.
                    associatedUsersString.Spans.Add(CreateSpan(instructionUser, instructionUser is "their" || instructionUser is "your" ? Color.FromHex(Application.Current.Resources["ParagraphColor"].ToString()) : InstructionColor));

                    // For example, a MarketName of "Gold " on an order becomes " Gold order", and
                    // any other instruction type reads as trade.
                    var instructionString = $" {MarketName?.Trim()} { (InstructionType == InstructionType.Order ? $"order" : $"trade")}";
                    associatedUsersString.Spans.Add(CreateSpan(instructionString));

                    return associatedUsersString;
                }
            }

            /// <summary>
            /// Its leading and trailing spaces join the user names and the owner wording; unknown
            /// types yield an empty span.
            /// </summary>
            private string GetDisplayNotificationType()
            {
                switch (NotificationType)
                {
                    case NotificationType.Comment:
                        return " commented on ";
                    case NotificationType.Like:
                        return $" liked ";
                    default:
                        return string.Empty;
                }
            }

            /// <summary>
            /// Three layouts: a lone most recent name gives "X"; two names with a total of 2 or
            /// fewer give "X and Y"; anything else gives "X, Y and N others". The final branch also
            /// catches an empty most recent name.
            /// </summary>
            private FormattedString BuildAssociatedUsersString(string mostRecentAssociatedUserName, string previousMostRecentAssociatedUserName, int additionalAssociatedUsersCount)
            {
                var formattedString = new FormattedString();
                // The total includes the two named users, so a count of 5 leaves 3 for "and 3
                // others".
                var additionalUserCount = additionalAssociatedUsersCount - 2;

                if (!string.IsNullOrEmpty(mostRecentAssociatedUserName) && string.IsNullOrEmpty(previousMostRecentAssociatedUserName))
                {
                    formattedString.Spans.Add(CreateSpan(mostRecentAssociatedUserName, MostRecentAssociatedUser?.MappedColor));
                }

                else if (!string.IsNullOrEmpty(mostRecentAssociatedUserName) && !string.IsNullOrEmpty(previousMostRecentAssociatedUserName) && additionalUserCount <= 0)
                {
                    formattedString.Spans.Add(CreateSpan(mostRecentAssociatedUserName, MostRecentAssociatedUser?.MappedColor));
                    formattedString.Spans.Add(CreateSpan(" and "));
                    formattedString.Spans.Add(CreateSpan(previousMostRecentAssociatedUserName, PreviousMostRecentAssociatedUser?.MappedColor));
                }

                else
                {
                    formattedString.Spans.Add(CreateSpan(mostRecentAssociatedUserName, MostRecentAssociatedUser?.MappedColor));
                    formattedString.Spans.Add(CreateSpan(", "));
                    formattedString.Spans.Add(CreateSpan(previousMostRecentAssociatedUserName, PreviousMostRecentAssociatedUser?.MappedColor));
                    var additionalUsersCountText = GetAdditionalUsersCountText(additionalUserCount);
                    formattedString.Spans.Add(CreateSpan(additionalUsersCountText));
                }

                return formattedString;
            }

            private string GetAdditionalUsersCountText(int additionalAssociatedUsersCount)
            {
                // Singular only for exactly 1; every other value, including 0 or negatives, uses
                // "others".
                return additionalAssociatedUsersCount == 1 ? $" and {additionalAssociatedUsersCount} other" : $" and {additionalAssociatedUsersCount} others";
            }

            private Span CreateSpan(string copy, Color? color = null)
            {
                // The font family and default colour come from application resources, and every
                // span uses the same fixed size 14, so all pieces of the sentence look alike
                // unless given a colour.
                var fontFamily = Application.Current.Resources["RobotoRegularFontStyle"] as string;
                var span = new Span
                {
                    Text = copy,
                    TextColor = color ?? Color.FromHex(Application.Current.Resources["ParagraphColor"].ToString()),
                    FontFamily = fontFamily,
                    FontSize = 14
                };

                return span;
            }

            /// <summary>
            /// Plain data holder without change notification; the row is refreshed by replacing the
            /// whole instance in UpdateViewModel.
            /// </summary>
            public class AssociatedUser
            {
                public string UserId { get; set; }
                public string Name { get; set; }
                public Color MappedColor { get; set; }
                public ImageSource Photo { get; set; }
            }
        }
    }
}
