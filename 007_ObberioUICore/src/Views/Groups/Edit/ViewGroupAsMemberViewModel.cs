/*
 * Backs the group-details screen for a member, showing the group's name, owner, admins and member
 * count, plus a list of pending invites and a mute toggle. Init subscribes to a group stream, and
 * each emitted group runs OnGroup, which rebuilds the member lists, resets the mute state and
 * loads the chat filters. Two mergers sync the bound TopMembers and NewMembers collections from
 * the plain existingMembers and newMembers lists. The shared bottom button either saves a changed
 * mute setting or sends the pending invites, and its title and visibility follow IsMutedChanged
 * and the invite count.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmHelpers;
using Obberio.Domain;
using Obberio.Domain.Commands;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.DomainEntities.GroupChat;
using Obberio.Domain.Enums;
using Obberio.Domain.Queries;
using Obberio.UI.Core.Collections;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Interactions;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Services;
using Obberio.UI.Core.Views.Activity.Groups.Edit;
using Obberio.UI.Core.Views.Profile;
using Xamarin.Forms;
using AsyncCommand = MvvmHelpers.Commands.AsyncCommand;
using Group = Obberio.Domain.DomainEntities.GroupChat.Group;
using GroupFilters = Obberio.Domain.DomainEntities.GroupChat.GroupFilters;
using Interaction = Obberio.UI.Interactions.Interaction;

namespace Obberio.UI.Core.Views.Groups.Edit
{
    /// <summary>
    /// Extends the bottom-button base, which supplies BottomButtonIsVisible, BottomButtonIsBusy,
    /// IsBusy and the OnBottomButton hook overridden below.
    /// </summary>
    public class ViewGroupAsMemberViewModel : BaseBottomButtonViewModel
    {
        /// <summary>
        /// Stores the services and builds the collections, mergers and commands. No data is loaded
        /// here; nothing is shown until Init is called.
        /// </summary>
        public ViewGroupAsMemberViewModel(IContactPickerService contactPickerService, IPhotoService photoService, IInviteMembersToGroupCommand inviteCommand, ILeaveGroupCommand leaveCommand, 
            IUpdateGroupCommand updateGroupCommand, ISettingsService settingsService, IGroupFiltersQuery groupFiltersQuery, IGroupQuery groupQuery, IUpdateGroupChatFilters updateGroupChatCommand,
            IGroupStatsQuery groupStatsQuery, IViewTermsService viewTermsService)
        {
            this.contactPickerService = contactPickerService;
            this.inviteCommand = inviteCommand;
            this.leaveCommand = leaveCommand;
            this.updateGroupCommand = updateGroupCommand;
            this.settingsService = settingsService;
            this.viewTermsService = viewTermsService;
            this.groupFiltersQuery = groupFiltersQuery;
            this.groupQuery = groupQuery;
            this.updateGroupChatCommand = updateGroupChatCommand;

            GroupStats = new GroupStatsViewModel(groupStatsQuery);

            TopMembers = new ObservableCollection<GroupMemberViewModel>();
            existingMembers = new List<DeUserCompact>();
            // Both sides are keyed by UserId, so a row is matched to its source entry by id. The
            // create and update callbacks are instance methods that read ViewProfileCommand and
            // RemoveInviteCommand when a row is built. Those commands are assigned further down in
            // this constructor, before any merge can run.
            this.topMembersMerger = new ObservableCollectionMerger<GroupMemberViewModel, DeUserCompact, string>(vm => vm.User.UserId, m => m.UserId, CreateExistingMember, UpdateExistingMember);

            NewMembers = new ObservableCollection<GroupMemberViewModel>();
            newMembers = new List<DeUserCompact>();
            this.newMembersMerger = new ObservableCollectionMerger<GroupMemberViewModel, DeUserCompact, string>(vm => vm.User.UserId, m => m.UserId, CreateNewMember, UpdateNewMember);
            // Raised after a contact is added so the view can bring the newly appended invite row
            // into view.
            ScrollToBottomInteraction = new Interaction();

            ContactPickerCommand = new Command(async () => await OnContactPicker());
            AllMembersCommand = new Command(async () => await OnAllMembers());
            ViewProfileCommand = new Command<GroupMemberViewModel>(async m => await OnViewProfile(m));
            RemoveInviteCommand = new Command<GroupMemberViewModel>(OnRemoveInvite);
            LeaveGroupCommand = new AsyncCommand(OnLeaveGroup);
            InfoCommand = new Command(OnInfo);
            ViewMentorTermsCommand = new Command(OnViewMentorTerms);
            ViewOwnerProfileCommand = new Command(async () => await OnViewOwnerProfile());
        }

        /// <summary>
        /// Call this on the thread whose synchronization context should receive the group updates,
        /// normally the UI thread. Calling it again replaces the previous subscription instead of
        /// adding a second one.
        /// </summary>
        public void Init(NavObj nav)
        {
            this.nav = nav;

            GroupId = nav.GroupId;

            // Disposing first stops an earlier group stream from also feeding OnGroup after a
            // re-init.
            this.groupSubscription?.Dispose();
            // The subscription is set up on the thread pool, and each emitted group is posted back
            // to the context captured here, so OnGroup can set bound properties.
            this.groupSubscription = groupQuery.GetByGroupId(nav.GroupId)
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(OnGroup, OnGroupError);
            // The stats child view model loads its own data for the same group id.
            GroupStats.Init(nav.GroupId);
        }

        /// <summary>
        /// Derived from Name, which is why the Name setter also raises a change for Abbreviation.
        /// </summary>
        public string Abbreviation => Name.CreateAvatarAbbreviation();
        public string CreateDateAsString => string.Format(Resources.ViewGroupAsNonMemberView_CreatedFormat, CreateDate.ToNewDisplayDate());

        #region Properties

        #region Pin Bindable Properties

        private string name;
        public string Name 
        { 
            get => name;
            set
            {
                if (string.Equals(name, value, StringComparison.Ordinal))
                {
                    return;
                }
                name = value;
                // Abbreviation has no backing field, so bindings only refresh it through this
                // explicit notification.
                this.OnPropertyChanged(nameof(Abbreviation));
                this.OnPropertyChanged(nameof(Name));
            }
        }

        private string description;
        public string Description 
        { 
            get => description; 
            set
            {
                if (string.Equals(description, value, StringComparison.Ordinal))
                {
                    return;
                }
                description = value;
                this.OnPropertyChanged(nameof(Description));
            }
        }

        private string owner;
        public string Owner 
        { 
            get => owner; 
            set
            {
                if (string.Equals(owner, value, StringComparison.Ordinal))
                {
                    return;
                }
                owner = value;
                this.OnPropertyChanged(nameof(Owner));
            }
        }

        private string membersHeader;
        public string MembersHeader 
        { 
            get => membersHeader; 
            set
            {
                if (string.Equals(membersHeader, value, StringComparison.Ordinal))
                {
                    return;
                }
                membersHeader = value;
                this.OnPropertyChanged(nameof(MembersHeader));
            }
        }

        private string membersCount;
        public string MembersCount 
        { 
            get => membersCount; 
            set
            {
                if (string.Equals(membersCount, value, StringComparison.Ordinal))
                {
                    return;
                }
                membersCount = value;
                this.OnPropertyChanged(nameof(MembersCount));
            }
        }

        private string bottomButtonTitle;
        public string BottomButtonTitle 
        { 
            get => bottomButtonTitle; 
            set
            {
                if (string.Equals(bottomButtonTitle, value, StringComparison.Ordinal))
                {
                    return;
                }
                bottomButtonTitle = value;
                this.OnPropertyChanged(nameof(BottomButtonTitle));
            }
        }

        private string groupId;
        public string GroupId 
        { 
            get => groupId; 
            set
            {
                if (string.Equals(groupId, value, StringComparison.Ordinal))
                {
                    return;
                }
                groupId = value;
                this.OnPropertyChanged(nameof(GroupId));
            }
        }

        private string currentGroupType;
        public string CurrentGroupType 
        { 
            get => currentGroupType; 
            set
            {
                if (string.Equals(currentGroupType, value, StringComparison.Ordinal))
                {
                    return;
                }
                currentGroupType = value;
                this.OnPropertyChanged(nameof(CurrentGroupType));
            }
        }

        private DateTime? pictureUploaded;
        public DateTime? PictureUploaded 
        { 
            get => pictureUploaded; 
            set
            {
                if (Equals(PictureUploaded, value))
                {
                    return;
                }
                pictureUploaded = value;
                this.OnPropertyChanged(nameof(PictureUploaded));
            }
        }

        private string numMembers;
        public string NumMembers
        {
            get => numMembers;
            set
            {
                if (string.Equals(numMembers, value, StringComparison.Ordinal))
                {
                    return;
                }
                numMembers = value;
                this.OnPropertyChanged(nameof(NumMembers));
            }
        }

        public GroupStatsViewModel GroupStats {get;}

        private bool membersCountVisible;
        public bool MembersCountVisible 
        { 
            get => membersCountVisible;
            set
            {
                if(membersCountVisible == value)
                {
                    return;
                }
                membersCountVisible = value;
                this.OnPropertyChanged(nameof(MembersCountVisible));
            }
        }

        private bool showNewMembersSection;
        public bool ShowNewMembersSection
        {
            get => showNewMembersSection;
            set
            {
                if(showNewMembersSection == value)
                {
                    return;
                }
                showNewMembersSection = value;
                this.OnPropertyChanged(nameof(ShowNewMembersSection));
            }
        }

        /// <summary>
        /// Defaults to true, and nothing in this class changes it.
        /// </summary>
        private bool isMember = true;
        public bool IsMember
        {
            get => isMember;
            set
            {
                if (isMember == value)
                {
                    return;
                }
                isMember = value;
                this.OnPropertyChanged(nameof(IsMember));
            }
        }

        private bool showAllMembers;
        public bool ShowAllMembers 
        { 
            get => showAllMembers; 
            set
            {
                if(showAllMembers == value)
                {
                    return;
                }
                showAllMembers = value;
                this.OnPropertyChanged(nameof(ShowAllMembers));
            }
        }

        private ObservableCollection<GroupMemberViewModel> topMembersCollection;
        public ObservableCollection<GroupMemberViewModel> TopMembers 
        { 
            get => topMembersCollection; 
            set 
            {
                if (Equals(TopMembers, value))
                {
                    return;
                }
                topMembersCollection = value;
                this.OnPropertyChanged(nameof(TopMembers));
            } 
        }

        private ObservableCollection<GroupMemberViewModel> newMembersCollection;
        public ObservableCollection<GroupMemberViewModel> NewMembers 
        { 
            get => newMembersCollection; 
            set 
            {
                if (Equals(NewMembers, value))
                {
                    return;
                }
                newMembersCollection = value;
                this.OnPropertyChanged(nameof(NewMembers));
            } 
        }

        private DateTime? createDate;
        public DateTime? CreateDate 
        { 
            get => createDate; 
            set
            {
                if (Equals(CreateDate, value))
                {
                    return;
                }
                createDate = value;
                // CreateDateAsString is computed from CreateDate, so it is notified together with
                // it.
                this.OnPropertyChanged(nameof(CreateDateAsString));
                this.OnPropertyChanged(nameof(CreateDate));
            }
        }

        private bool isMuted;
        public bool IsMuted
        {
            get => isMuted;
            set
            {
                if (isMuted == value)
                {
                    return;
                }
                isMuted = value;
                // IsMutedChanged compares against the value loaded from the server, so flipping
                // the toggle back also changes it.
                this.OnPropertyChanged(nameof(IsMutedChanged));
                this.OnPropertyChanged(nameof(IsMuted));

                // Keeps the bottom button's title and visibility in step with the toggle. For
                // example, flipping mute on when it started off shows the confirm-changes title
                // even with no invites pending.
                SetBottomButtonIsVisible();
            }
        }

        private bool originalIsMuted;

        /// <summary>
        /// True when IsMuted differs from the loaded value. With originalIsMuted false and IsMuted
        /// true, !true == false evaluates to true.
        /// </summary>
        private bool IsMutedChanged { get => !IsMuted == originalIsMuted; }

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
                this.OnPropertyChanged(nameof(TradesOnly));

                // UpdateFilters is started but not awaited, so the setter returns before the
                // server call finishes. It also runs when OnGroup copies the loaded filters in,
                // once for each toggle whose value actually changes.
                UpdateFilters();
            }
        }

        private bool commentsOnly;
        public bool CommentsOnly
        {
            get => commentsOnly;
            set
            {
                if (commentsOnly == value)
                {
                    return;
                }

                commentsOnly = value;
                this.OnPropertyChanged(nameof(CommentsOnly));

                UpdateFilters();
            }
        }

        private bool adminsOnly;
        public bool AdminsOnly
        {
            get => adminsOnly;
            set
            {
                if (adminsOnly == value)
                {
                    return;
                }

                adminsOnly = value;
                this.OnPropertyChanged(nameof(AdminsOnly));

                UpdateFilters();
            }
        }

        #endregion

        #region Pin ICommand Properties

        private ICommand contactPickerCommand;
        public ICommand ContactPickerCommand
        {
            get => contactPickerCommand;
            private set
            {
                if (Equals(contactPickerCommand, value))
                {
                    return;
                }
                contactPickerCommand = value;
                this.OnPropertyChanged(nameof(ContactPickerCommand));
            }
        }

        private ICommand allMembersCommand;
        public ICommand AllMembersCommand
        {
            get => allMembersCommand;
            private set
            {
                if (Equals(allMembersCommand, value))
                {
                    return;
                }

                allMembersCommand = value;
                this.OnPropertyChanged(nameof(AllMembersCommand));
            }
        }

        private ICommand leaveGroupCommand;
        public ICommand LeaveGroupCommand
        {
            get => leaveGroupCommand;
            private set
            {
                if (Equals(leaveGroupCommand, value))
                {
                    return;
                }
                leaveGroupCommand = value;
                this.OnPropertyChanged(nameof(LeaveGroupCommand));
            }
        }
        
        private ICommand viewMentorTermsCommand;
        public ICommand ViewMentorTermsCommand
        {
            get => viewMentorTermsCommand;
            set
            {
                if (Equals(viewMentorTermsCommand, value))
                {
                    return;
                }
                viewMentorTermsCommand = value;
                this.OnPropertyChanged(nameof(ViewMentorTermsCommand));
            }
        }

        private ICommand infoCommand;
        public ICommand InfoCommand
        {
            get => infoCommand;
            set
            {
                if (Equals(infoCommand, value))
                {
                    return;
                }
                infoCommand = value;
                this.OnPropertyChanged(nameof(InfoCommand));
            }
        }

        private ICommand viewOwnerProfileCommand;
        public ICommand ViewOwnerProfileCommand
        {
            get => viewOwnerProfileCommand;
            set
            {
                if (Equals(viewOwnerProfileCommand, value))
                {
                    return;
                }
                viewOwnerProfileCommand = value;
                this.OnPropertyChanged(nameof(ViewOwnerProfileCommand));
            }
        }

        #endregion

        #region Pin Command Properties

        private Command<GroupMemberViewModel> removeInviteCommand;
        public Command<GroupMemberViewModel> RemoveInviteCommand
        {
            get => removeInviteCommand;
            set
            {
                if (Equals(RemoveInviteCommand, value))
                {
                    return;
                }
                removeInviteCommand = value;
                this.OnPropertyChanged(nameof(RemoveInviteCommand));
            }
        }

        private Command<GroupMemberViewModel> viewProfileCommand;
        public Command<GroupMemberViewModel> ViewProfileCommand
        {
            get => viewProfileCommand;
            set
            {
                if (Equals(ViewProfileCommand, value))
                {
                    return;
                }
                viewProfileCommand = value;
                this.OnPropertyChanged(nameof(ViewProfileCommand));
            }
        }

        #endregion

        #region Interactions Pin

        private Interaction scrollToBottomInteraction;
        public Interaction ScrollToBottomInteraction
        {
            get => scrollToBottomInteraction;
            private set
            {
                if (Equals(scrollToBottomInteraction, value))
                {
                    return;
                }

                scrollToBottomInteraction = value;
                this.OnPropertyChanged(nameof(ScrollToBottomInteraction));
            }
        }

        #endregion

        #endregion

        #region Variables

        /// <summary>
        /// One instance is reused for every filter update and is overwritten with all three toggles
        /// each time.
        /// </summary>
        private GroupFilters chatfilters = new GroupFilters();
        private readonly ObservableCollectionMerger<GroupMemberViewModel, DeUserCompact, string> topMembersMerger;
        private readonly ObservableCollectionMerger<GroupMemberViewModel, DeUserCompact, string> newMembersMerger;
        private readonly IContactPickerService contactPickerService;
        private readonly IInviteMembersToGroupCommand inviteCommand;
        private readonly ILeaveGroupCommand leaveCommand;
        private readonly IUpdateGroupCommand updateGroupCommand;
        private readonly ISettingsService settingsService;
        private readonly IGroupFiltersQuery groupFiltersQuery;
        private readonly IGroupQuery groupQuery;
        private readonly IUpdateGroupChatFilters updateGroupChatCommand;
        private readonly IViewTermsService viewTermsService;

        /// <summary>
        /// The plain source list for the members section; OnGroup rebuilds it from each emitted
        /// group, and TopMembers is merged from it.
        /// </summary>
        private List<DeUserCompact> existingMembers;
        /// <summary>
        /// Contacts picked on this screen but not yet invited; it survives group re-emissions and
        /// is only sent by OnBottomButton.
        /// </summary>
        private List<DeUserCompact> newMembers;
        private NavObj nav;
        private IDisposable groupSubscription;
        private Group group;
        /// <summary>
        /// The group creator's id, which drives sort order, the IsCreator flag and the
        /// owner-profile command.
        /// </summary>
        private string adminUserId;
        private string currentUserId;

        #endregion

        /// <summary>
        /// Navigation parameter for Init; only the group id is needed.
        /// </summary>
        public class NavObj
        {
            public string GroupId { get; set; }
        }

        /// <summary>
        /// Runs for each group the stream emits, so every emission resets the displayed fields and
        /// the mute state to the server values. A null emission is ignored and leaves the previous
        /// state in place.
        /// </summary>
        private async void OnGroup(Group currentGroup)
        {
            if (currentGroup == null)
            {
                return;
            }

            group = currentGroup;
            currentUserId = settingsService.GetCurrentUserId();
            Name = currentGroup.Name;
            // A whitespace-only description becomes null, which the view can treat as absent.
            Description = string.IsNullOrWhiteSpace(currentGroup.Description) ? null : currentGroup.Description;
            CreateDate = currentGroup.CreateTimestamp;
            CurrentGroupType = currentGroup.GroupType.ToString();
            adminUserId = currentGroup.Admin.UserId;
            Owner = currentGroup.Admin.FirstName.ConcatFirstNameLastName(currentGroup.Admin.LastName);
            PictureUploaded = currentGroup.LastPictureUploaded;
            // Maps each group contact to the compact user shape the mergers and the sorter work
            // on; a group without contacts gives an empty list.
            existingMembers = currentGroup.Contacts?.Select(c => new DeUserCompact
            {
                UserId = c.UserId,
                FirstName = c.FirstName,
                Surname = c.LastName,
                IsGroupAdmin = c.Role == GroupRole.Admin,
                IsDemo = c.IsDemo,
                HasSubscription = c.HasSubscription,
                HasNotifications = c.HasNotifications
            }).ToList() ?? new List<DeUserCompact>();

            // Finds the signed-in user among the members to read their notification setting.
            var userExistingUser = existingMembers.FirstOrDefault(c => c.UserId == currentUserId);
            NumMembers = existingMembers?.Count().ToString();

            // Only an explicit false counts as muted. If the current user is not in the list, the
            // null-lifted comparison is false, so the group shows as not muted.
            originalIsMuted = userExistingUser?.HasNotifications == false;
            // Setting IsMuted to the fresh original makes IsMutedChanged false, so any unsaved
            // toggle is dropped when a new group arrives.
            IsMuted = originalIsMuted;

            // Re-merging pending invites here also re-sorts them, since the creator id used by the
            // sorter may have just changed.
            MergeTopMembers();
            MergeNewMembers();

            // This awaits in an async void handler, so a failure here is routed to OnGroupError.
            try
            {
                // The filters are loaded after the member lists are already shown, so the lists
                // don't wait on this second query.
                var filters = await groupFiltersQuery.GetByGroupId(currentGroup.Id);
            
                if (filters != null)
                {
                    TradesOnly = filters.TradesOnly;
                    CommentsOnly = filters.CommentsOnly;
                    AdminsOnly = filters.AdminsOnly;
                }
            }
            catch (Exception ex)
            {
                OnGroupError(ex);
            }
        }

        /// <summary>
        /// Errors from the group stream and from the filters load are only logged; the screen keeps
        /// whatever it last showed.
        /// </summary>
        private void OnGroupError(Exception ex)
        {
            ex.Log();
        }

        /// <summary>
        /// Only admins are shown inline, in sorted order. For example, 5 members with 2 admins
        /// shows those 2 rows and sets ShowAllMembers, because 5 &gt; 2.
        /// </summary>
        private void MergeTopMembers()
        {
            SortMembers(existingMembers);
            var admins = existingMembers.Where(x => x.IsGroupAdmin).ToList();
            this.topMembersMerger.Merge(TopMembers, admins);
            ShowAllMembers = existingMembers.Count > admins.Count();
        }

        /// <summary>
        /// Every change to the pending invite list goes through here so the rows, the section
        /// visibility and the bottom button stay consistent.
        /// </summary>
        private void MergeNewMembers()
        {
            SortMembers(newMembers);
            this.newMembersMerger.Merge(NewMembers, newMembers);
            ShowNewMembersSection = newMembers.Count > 0;

            SetBottomButtonIsVisible();
        }

        /// <summary>
        /// Rows for existing members get only the profile command and no remove action.
        /// </summary>
        private GroupMemberViewModel CreateExistingMember(DeUserCompact user)
        {
            var viewmodel = new GroupMemberViewModel { ViewProfileCommand = ViewProfileCommand };
            UpdateExistingMember(user, viewmodel);
            return viewmodel;
        }

        /// <summary>
        /// The mute change takes priority in the title because OnBottomButton performs the same
        /// check to decide what to save.
        /// </summary>
        private void SetBottomButtonText()
        {
            if (IsMutedChanged)
            {
                BottomButtonTitle = Resources.ViewGroupAsAdminView_ConfirmChanges;
            }
            else
            {
                BottomButtonTitle = Resources.ViewGroupAsMemberView_SendInvites;
            }
        }

        /// <summary>
        /// The title is set before visibility so the button never appears with a stale label.
        /// </summary>
        private void SetBottomButtonIsVisible()
        {
            SetBottomButtonText();
            // With no invites and an unchanged mute setting the button hides; one pending invite
            // or a toggled mute shows it.
            BottomButtonIsVisible = newMembers.Count > 0 || IsMutedChanged;
        }

        private void UpdateExistingMember(DeUserCompact user, GroupMemberViewModel viewmodel)
        {
            viewmodel.User = user;
            viewmodel.Name = user.FirstName.ConcatFirstNameLastName(user.Surname);
            viewmodel.IsAdmin = user.IsGroupAdmin;
            // Marks the row of the user whose id matches the group admin recorded in OnGroup.
            viewmodel.IsCreator = user.UserId == adminUserId;
            viewmodel.CanDisplayActionSheet = false;
            viewmodel.IsDemo = user.IsDemo;
        }

        private GroupMemberViewModel CreateNewMember(DeUserCompact user)
        {
            // Tapping the action on a pending invite runs RemoveInviteCommand with this row, which
            // removes the invite.
            var viewmodel = new GroupMemberViewModel { DisplayActionSheetCommand = RemoveInviteCommand, ViewProfileCommand = ViewProfileCommand };
            UpdateNewMember(user, viewmodel);
            return viewmodel;
        }

        /// <summary>
        /// Unlike UpdateExistingMember, this leaves IsCreator and IsDemo unset, since a picked
        /// contact has no role or demo flag yet.
        /// </summary>
        private void UpdateNewMember(DeUserCompact user, GroupMemberViewModel viewmodel)
        {
            viewmodel.User = user;
            viewmodel.Name = user.FirstName.ConcatFirstNameLastName(user.Surname);
            viewmodel.IsAdmin = user.IsGroupAdmin;
            viewmodel.CanDisplayActionSheet = true;            
        }

        /// <summary>
        /// Sorts the list in place, and the mergers then follow that order. The order is creator
        /// first, then other group admins, then first name by current culture, then surname. For
        /// example, creator Zoe, admin Amy and member Bob sort as Zoe, Amy, Bob.
        /// </summary>
        private void SortMembers(List<DeUserCompact> members)
        {
            members.Sort((DeUserCompact x, DeUserCompact y) =>
            {
                if (ReferenceEquals(x, y))
                {
                    return 0;
                }

                // The creator check comes before the admin check, so the creator leads even though
                // they are also a group admin.
                if (StringComparer.Ordinal.Equals(x?.UserId, this.adminUserId))
                {
                    return -1;
                }

                if (StringComparer.Ordinal.Equals(y?.UserId, this.adminUserId))
                {
                    return 1;
                }

                if (x.IsGroupAdmin && !y.IsGroupAdmin)
                {
                    return -1;
                }

                if (y.IsGroupAdmin && !x.IsGroupAdmin)
                {
                    return 1;
                }

                // Names compare with current-culture rules, so the order matches the user's locale
                // rather than raw character codes.
                var nameResult = StringComparer.CurrentCulture.Compare(x?.FirstName, y?.FirstName);
                if (nameResult != 0)
                {
                    return nameResult;
                }

                // Only reached on equal first names; string.Compare here is also
                // culture-sensitive, and a null surname sorts before any other.
                var surnameResult = string.Compare(x?.Surname, y?.Surname);
                return surnameResult;
            });
        }

        /// <summary>
        /// Adds one picked contact as a pending invite. It checks IsBusy but doesn't set it, so
        /// picking does not block other commands.
        /// </summary>
        private async Task OnContactPicker()
        {
            if (IsBusy)
            {
                return;
            }

            var contact = await this.contactPickerService.Execute();
            if (contact == null)
            {
                return;
            }

            // The invite id is the contact's first mobile number, else its first email address,
            // else its first other number. A contact with no mobile but one email is invited by
            // that email.
            string userId = contact.MobileNumbers.FirstOrDefault() ?? contact.EmailAddresses.FirstOrDefault() ?? contact.OtherNumbers.FirstOrDefault();
            if (userId == null)
            {
                await this.DisplayAlert(Resources.ViewGroupAsMemberView_InvalidContact_Title, Resources.ViewGroupAsMemberView_InvalidContact_Message, Resources.AlertMessage_OK);
                return;
            }

            // A contact with neither a first nor a last name is dropped without any alert.
            if (string.IsNullOrEmpty(contact.FirstName.ConcatFirstNameLastName(contact.LastName)))
            {
                return;
            }

            // Existing members are checked before pending invites so each case gets its own
            // message.
            bool exists = this.existingMembers.Exists(m => m.UserId == userId);
            if (exists)
            {
                await this.DisplayAlert(
                    Resources.ViewGroupAsMemberView_AlreadyMember_Title,
                    string.Format(Resources.ViewGroupAsMemberView_AlreadyMember_MessageFormat, contact.FirstName),
                    Resources.AlertMessage_OK);
                return;
            }

            bool invited = this.newMembers.Exists(m => m.UserId == userId);
            if (invited)
            {
                await this.DisplayAlert(
                    Resources.ViewGroupAsMemberView_AlreadyMember_Title,
                    string.Format(Resources.ViewGroupAsMemberView_AlreadyInvited_MessageFormat, contact.FirstName),
                    Resources.AlertMessage_OK);
                return;
            }

            var member = new DeUserCompact { UserId = userId, FirstName = contact.FirstName, Surname = contact.LastName };

            // Appending and then merging re-sorts the list, so the new row takes its sorted place.
            this.newMembers.Add(member);
            this.MergeNewMembers();
            // Raised after the merge so the new row already exists when the view scrolls.
            ScrollToBottomInteraction.Raise();
        }

        private async Task OnAllMembers()
        {
            if (IsBusy)
            {
                return;
            }

            try
            {
                IsBusy = true;
                // A copy of the member list is passed, so later rebuilds here don't change the
                // list the next screen received.
                var nav = new ViewAllMembersViewModel.NavObj { GroupId = this.GroupId, GroupName = this.Name, AdminUserId = this.adminUserId, AllMembers = existingMembers.ToList() };
                await this.Show<ViewAllMembersViewModel>(nav, true, true);
            }
            catch (Exception ex)
            {
                ex.Log();
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// A row without a user id is ignored before IsBusy is touched. The busy flag then blocks a
        /// second navigation from a quick double tap until this one finishes.
        /// </summary>
        private async Task OnViewProfile(GroupMemberViewModel viewmodel)
        {
            var userId = viewmodel?.User?.UserId;
            if (string.IsNullOrEmpty(userId))
            {
                return;
            }

            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            try
            {
                var nav = new ProfileViewModel.NavObj { UserId = userId };
                await this.Show<ProfileViewModel>(nav, true, true);
            }
            catch (Exception ex)
            {
                ex.Log();
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Same flow as OnViewProfile, but it opens the group creator's profile using the id
        /// recorded in OnGroup.
        /// </summary>
        private async Task OnViewOwnerProfile()
        {
            var userId = adminUserId;
            if (string.IsNullOrEmpty(userId))
            {
                return;
            }

            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            try
            {
                var nav = new ProfileViewModel.NavObj { UserId = userId };
                await this.Show<ProfileViewModel>(nav, true, true);
            }
            catch (Exception ex)
            {
                ex.Log();
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Removes the entry equal to the row's User, which UpdateNewMember set from the merged
        /// list. The re-merge then drops the row and recomputes the section and button visibility.
        /// </summary>
        private void OnRemoveInvite(GroupMemberViewModel viewmodel)
        {
            if (IsBusy)
            {
                return;
            }

            this.newMembers.Remove(viewmodel.User);
            MergeNewMembers();
        }

        /// <summary>
        /// Does one action per press. When the mute setting changed it saves the group with the new
        /// IsMuted and the rest of the loaded group unchanged, and otherwise it sends all pending
        /// invites. If both apply, only the group update runs on this press.
        /// </summary>
        protected override async Task OnBottomButton()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;
            BottomButtonIsBusy = true;
            try
            {
                if (IsMutedChanged)
                {
                    await this.updateGroupCommand.Execute(this.group.Id, this.group.Name, this.group.Description, this.group.GroupType, IsMuted, this.group.HasLeaderboard, false, null);
                }
                else
                {
                    await this.inviteCommand.Execute(this.nav.GroupId, this.newMembers);
                }
                
                // The screen only closes after the chosen server call succeeds; a failure skips
                // straight to the catch block.
                await this.Close(true);
            }
            catch (Exception ex)
            {
                // The busy flags are cleared before the alert so the button is usable again once
                // it is dismissed. The error text is picked by the same IsMutedChanged test as the
                // action.
                BottomButtonIsBusy = false;
                IsBusy = false;

                if (IsMutedChanged)
                {
                    await this.DisplayAlert(Resources.AlertMessage_ErrorTitle, Resources.ViewGroupAsAdminView_SaveFailedErrorMessage, Resources.AlertMessage_OK);
                }
                else
                {
                    await this.DisplayAlert(Resources.ViewGroupAsMemberView_InviteError_Title, Resources.ViewGroupAsMemberView_InviteError_Message, Resources.AlertMessage_OK);
                }

                ex.Log();
            }
            finally
            {
                IsBusy = false;
                BottomButtonIsBusy = false;
            }
        }

        /// <summary>
        /// Asks for confirmation first; answering No leaves the user in the group with nothing
        /// changed.
        /// </summary>
        private async Task OnLeaveGroup()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            try
            {
                if (await this.DisplayAlert(
                    Resources.ViewGroupAsMemberView_LeaveGroup_ConfirmTitle,
                    Resources.ViewGroupAsMemberView_LeaveGroup_ConfirmMessage,
                    Resources.AlertMessage_Yes,
                    Resources.AlertMessage_No))
                {
                    // After leaving, the whole navigation stack is closed to the root, since this
                    // group's screens no longer apply to the user.
                    await this.leaveCommand.Execute(this.nav.GroupId);
                    await this.CloseToRoot(true);
                }
            }
            catch (Exception ex)
            {
                // IsBusy is cleared before the error alert, and the finally block clears it again
                // after every path.
                IsBusy = false;
                await this.DisplayAlert(Resources.AlertMessage_ErrorTitle, Resources.ViewGroupAsMemberView_LeaveGroup_ErrorMessage, Resources.AlertMessage_OK);
                ex.Log();
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// The alert is not awaited, so the command returns as soon as the alert is shown.
        /// </summary>
        private void OnInfo()
        {
            this.DisplayAlert("Risk Warning", Resources.ViewGroupAsAdminView_InfoAlert, "Close");
        }

        /// <summary>
        /// Async void so it can be bound directly to a Command; the terms service opens the
        /// document.
        /// </summary>
        private async void OnViewMentorTerms()
        {
            await viewTermsService.Execute("https://docs.example/docs/mentor-terms-and-conditions.pdf");
        }

        /// <summary>
        /// Sends all three toggles together with the current GroupId, so one changed flag still
        /// writes the full filter set.
        /// </summary>
        private async Task UpdateFilters()
        {
            // Update the chat filters with the current toggle states
            this.chatfilters.TradesOnly = TradesOnly;
            this.chatfilters.CommentsOnly = CommentsOnly;
            this.chatfilters.AdminsOnly = AdminsOnly;

            // Execute the command to update the filters
            await this.updateGroupChatCommand.Execute(chatfilters, GroupId);
        }
    }
}
