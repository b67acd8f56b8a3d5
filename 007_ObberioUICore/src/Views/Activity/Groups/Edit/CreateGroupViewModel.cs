/*
 * Backs the create-group screen. Bindable properties hold the group's name, description,
 * restriction type, discoverability and leaderboard flag. A private GroupMembersModel keeps the
 * member records, which are mirrored into the Members collection through an
 * ObservableCollectionMerger keyed by user id. Init records the logged-in user's id, which sorting
 * and each row's creator flag compare against, and seeds the list with that user as group admin.
 * The bottom button checks the name and restriction type, creates the group through
 * ICreateGroupCommand, uploads any picked photo using the returned id, then closes. Each command
 * handler returns at once if IsBusy is already set.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;

using Xamarin.Forms;
using System.Windows.Input;
using Obberio.UI.Core.Views.Groups.Edit;
using Obberio.UI.Core.Views.Profile;
using Obberio.Domain.DomainEntities;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Lookups;
using Obberio.Domain.Enums;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Collections;
using Obberio.UI.Core.Resx;
using Obberio.Domain.Logging;
using Obberio.UI.Core.Services;
using Obberio.UI.Core.Enums;

namespace Obberio.UI.Core.Views.Activity.Groups.Edit
{
    public class CreateGroupViewModel : BaseBottomButtonViewModel
    {
        /// <summary>
        /// Navigation argument for Init. DefaultDiscoverable seeds IsDiscoverable, which at submit
        /// decides between a public and a private group type.
        /// </summary>
        public class NavObj
        {
            public bool DefaultDiscoverable { get; set; }
        }

        /// <summary>
        /// Holds the member records as DeUserCompact. Init adds the creator here, and MergeMembers
        /// sorts this list in place before copying it into Members.
        /// </summary>
        readonly GroupMembersModel groupMembersModel = new GroupMembersModel();

        /// <summary>
        /// Recomputed from Name on each read. When the extension yields null, the localized default
        /// abbreviation is shown instead.
        /// </summary>
        public string Abbreviation => Name.CreateAvatarAbbreviation() ?? Resources.CreateGroupView_NewGroupDefaultAbbreviation;

        ImageSource groupPhoto;
        public ImageSource GroupPhoto
        {
            get => groupPhoto;
            set
            {
                if (Equals(groupPhoto, value))
                    return;

                groupPhoto = value;
                OnPropertyChanged(nameof(GroupPhoto));
            }
        }

        string name;
        public string Name
        {
            get => name;
            set
            {
                if (string.Equals(name, value, StringComparison.Ordinal))
                    return;

                name = value;

                // Abbreviation has no setter of its own, so this notification is the only way
                // bindings learn that it changed along with Name.
                OnPropertyChanged(nameof(Abbreviation));
                OnPropertyChanged(nameof(Name));
            }
        }

        GroupType groupType;
        public GroupType GroupType
        {
            get => groupType;
            set
            {
                if (groupType == value)
                    return;

                groupType = value;
                OnPropertyChanged(nameof(GroupType));
            }
        }

        string description;
        public string Description
        {
            get => description;
            set
            {
                if (string.Equals(description, value, StringComparison.Ordinal))
                    return;

                description = value;
                OnPropertyChanged(nameof(Description));
            }
        }

        string owner;
        public string Owner
        {
            get => owner;
            set
            {
                if (string.Equals(owner, value, StringComparison.Ordinal))
                    return;

                owner = value;
                OnPropertyChanged(nameof(Owner));
            }
        }

        string descriptionLabel;
        public string DescriptionLabel
        {
            get => descriptionLabel;
            set
            {
                if (string.Equals(descriptionLabel, value, StringComparison.Ordinal))
                    return;

                descriptionLabel = value;
                OnPropertyChanged(nameof(DescriptionLabel));
            }
        }

        ObservableCollection<GroupMemberViewModel> members;
        public ObservableCollection<GroupMemberViewModel> Members
        {
            get => members;
            set
            {
                if (Equals(Members, value))
                    return;

                members = value;
                OnPropertyChanged(nameof(Members));
            }
        }

        bool isDiscoverable;
        public bool IsDiscoverable
        {
            get => isDiscoverable;
            set
            {
                if (isDiscoverable == value)
                    return;

                isDiscoverable = value;
                OnPropertyChanged(nameof(IsDiscoverable));
            }
        }

        bool isAllowedToShare;
        public bool IsAllowedToShare
        {
            get => isAllowedToShare;
            set
            {
                if (isAllowedToShare == value)
                    return;

                isAllowedToShare = value;
                OnPropertyChanged(nameof(IsAllowedToShare));
            }
        }

        bool isVerifiedMentor;
        public bool IsVerifiedMentor
        {
            get => isVerifiedMentor;
            set
            {
                if (isVerifiedMentor == value)
                    return;

                isVerifiedMentor = value;
                OnPropertyChanged(nameof(IsVerifiedMentor));
            }
        }

        bool hasLeaderboard;
        public bool HasLeaderboard
        {
            get => hasLeaderboard;
            set
            {
                if (hasLeaderboard == value)
                    return;

                hasLeaderboard = value;
                OnPropertyChanged(nameof(HasLeaderboard));
            }
        }

        string selectedGroupType;
        public string SelectedGroupType
        {
            get => selectedGroupType;
            set
            {
                if (string.Equals(selectedGroupType, value, StringComparison.Ordinal))
                    return;

                selectedGroupType = value;
                OnPropertyChanged(nameof(SelectedGroupType));
                // Runs after the change notification, so the restriction text follows whatever the
                // picker selects. An equal value returns early above and skips the resource
                // lookup.
                ChangeGroupRestrictionDescription();
            }
        }

        string groupRestrictionDescription;
        public string GroupRestrictionDescription
        {
            get => groupRestrictionDescription;
            set
            {
                if (string.Equals(groupRestrictionDescription, value, StringComparison.Ordinal))
                    return;

                groupRestrictionDescription = value;
                OnPropertyChanged(nameof(GroupRestrictionDescription));
            }
        }

        /// <summary>
        /// Filled once in the constructor from the lookup service. SelectedGroupType is expected to
        /// hold one of these strings, since it is converted with ToGroupTypeEnum.
        /// </summary>
        List<string> groupTypes;
        public List<string> GroupTypes
        {
            get => groupTypes;
            set
            {
                if (Equals(groupTypes, value))
                    return;

                groupTypes = value;
                OnPropertyChanged(nameof(GroupTypes));
            }
        }

        ICommand addPhotoCommand;
        public ICommand AddPhotoCommand
        {
            get => addPhotoCommand;
            private set
            {
                if (Equals(addPhotoCommand, value))
                    return;

                addPhotoCommand = value;
                OnPropertyChanged(nameof(AddPhotoCommand));
            }
        }

        ICommand viewOwnerProfileCommand;
        public ICommand ViewOwnerProfileCommand
        {
            get => viewOwnerProfileCommand;
            set
            {

                if (Equals(viewOwnerProfileCommand, value))
                    return;

                viewOwnerProfileCommand = value;
                OnPropertyChanged(nameof(ViewOwnerProfileCommand));
            }
        }

        /// <summary>
        /// Handed to every member view model that CreateGroupMember builds, so all rows share this
        /// one command instance.
        /// </summary>
        Command<GroupMemberViewModel> actionSheetCommand;
        public Command<GroupMemberViewModel> ActionSheetCommand
        {
            get => actionSheetCommand;
            set
            {
                if (Equals(ActionSheetCommand, value))
                    return;

                actionSheetCommand = value;
                OnPropertyChanged(nameof(ActionSheetCommand));
            }
        }

        Command<GroupMemberViewModel> viewProfileCommand;
        public Command<GroupMemberViewModel> ViewProfileCommand
        {
            get => viewProfileCommand;
            set
            {
                if (Equals(ViewProfileCommand, value))
                    return;

                viewProfileCommand = value;
                OnPropertyChanged(nameof(ViewProfileCommand));
            }
        }

        readonly ILoggedInUserQuery loggedInUserQuery;
        readonly ICreateGroupCommand createGroupCommand;
        readonly ISetGroupPhotoCommand setGroupPhotoCommand;
        /// <summary>
        /// Matches rows to records by id, using User.UserId on the view model and UserId on the
        /// record. New rows are built through CreateGroupMember and existing rows are refreshed
        /// through UpdateGroupMember.
        /// </summary>
        readonly ObservableCollectionMerger<GroupMemberViewModel, DeUserCompact, string> topMembersMerger;
        readonly IDebugLogger debugLogger;

        public CreateGroupViewModel(
            ILoggedInUserQuery loggedInUserQuery,
            ICreateGroupCommand createGroupCommand,
            ISetGroupPhotoCommand setGroupPhotoCommand,
            IGroupTypeLookupService groupTypeLookupService,
            IDebugLogger debugLogger)
        {
            this.loggedInUserQuery = loggedInUserQuery;
            this.createGroupCommand = createGroupCommand;
            this.setGroupPhotoCommand = setGroupPhotoCommand;
            this.debugLogger = debugLogger;

            GroupTypes = groupTypeLookupService.GetGroupTypes();

            Members = new ObservableCollection<GroupMemberViewModel>();
            // Only the key selectors and delegates are stored here. No rows exist until
            // MergeMembers runs from Init or OnViewAppearing.
            topMembersMerger = new ObservableCollectionMerger<GroupMemberViewModel, DeUserCompact, string>(
                m => m.User.UserId,
                m => m.UserId,
                CreateGroupMember,
                UpdateGroupMember);

            // The commands are assigned after the merger is built. CreateGroupMember reads
            // ActionSheetCommand and ViewProfileCommand only when a merge runs, and by then both
            // are set.
            AddPhotoCommand = new Command(
                        async () => await OnAddPhoto());

            ActionSheetCommand = new Command<GroupMemberViewModel>(
                async vm => await OnActionSheet(vm));

            ViewProfileCommand = new Command<GroupMemberViewModel>(
                               async m => await OnViewProfile(m));

            ViewOwnerProfileCommand = new Command(
                               async () => await OnViewOwnerProfile());
        }

        /// <summary>
        /// Null until Init runs. SortMembers, UpdateGroupMember and OnViewOwnerProfile all compare
        /// against it, so a merge before Init marks no row as creator.
        /// </summary>
        private string adminUserId;

        /// <summary>
        /// Should run before the first merge so that adminUserId is known. Each call appends
        /// another admin record to ExistingMembers and merges again.
        /// </summary>
        public void Init(NavObj nav)
        {
            IsDiscoverable = nav.DefaultDiscoverable;

            var adminUser = loggedInUserQuery.Get();
            adminUserId = adminUser.UserId;

            // The logged-in user becomes a member with IsGroupAdmin set. As a result, SortMembers
            // puts them first and the create command receives them in the member list.
            var admin = new DeUserCompact
            {
                UserId = adminUser.UserId,
                FirstName = adminUser.FirstName,
                Surname = adminUser.Surname,
                IsGroupAdmin = true,
                IsDemo = adminUser.IsDemo
            };

            Owner = admin.FirstName.ConcatFirstNameLastName(admin.Surname);

            groupMembersModel.ExistingMembers.Add(admin);
            MergeMembers();
        }

        /// <summary>
        /// Re-sorts ExistingMembers and merges it into the same Members collection each time the
        /// view shows.
        /// </summary>
        public override void OnViewAppearing() => MergeMembers();

        void MergeMembers()
        {
            // Sorting happens before the merge so the merger receives the ordered list. Because
            // the sort is in place, ExistingMembers keeps the new order too.
            SortMembers(groupMembersModel.ExistingMembers);

            topMembersMerger.Merge(
                Members,
                groupMembersModel.ExistingMembers);
        }

        /// <summary>
        /// Called by the merger for records with no matching row. The shared commands are attached
        /// before UpdateGroupMember fills in the user fields.
        /// </summary>
        GroupMemberViewModel CreateGroupMember(DeUserCompact user)
        {
            var viewmodel = new GroupMemberViewModel
            {
                DisplayActionSheetCommand = ActionSheetCommand,
                ViewProfileCommand = ViewProfileCommand
            };

            UpdateGroupMember(user, viewmodel);

            return viewmodel;
        }

        void UpdateGroupMember(
            DeUserCompact user,
            GroupMemberViewModel viewmodel)
        {
            viewmodel.User = user;
            viewmodel.Name = user.FirstName.ConcatFirstNameLastName(user.Surname);
            viewmodel.IsAdmin = user.IsGroupAdmin;
            // Uses ordinal string equality. While adminUserId is still null, no row matches, so
            // every row would get CanDisplayActionSheet set.
            viewmodel.IsCreator = user.UserId == adminUserId;
            // The creator's own row never opens the action sheet.
            viewmodel.CanDisplayActionSheet = !viewmodel.IsCreator;
            viewmodel.IsDemo = user.IsDemo;
        }

        /// <summary>
        /// Orders the creator first, then other group admins, then by surname under the current
        /// culture, then by first name. For example, with the creator, an admin surnamed Young and
        /// non-admins surnamed Abbott and Brown, the result is creator, Young, Abbott, Brown. Admin
        /// status outranks alphabetical order.
        /// </summary>
        void SortMembers(List<DeUserCompact> members)
        {
            members.Sort((x, y) =>
            {
                // The same instance compares equal at once. Without this check, an element
                // compared with itself during the sort would reach the creator test and report as
                // less than itself.
                if (ReferenceEquals(x, y))
                    return 0;

                if (StringComparer.Ordinal.Equals(x?.UserId, adminUserId))
                    return -1;

                if (StringComparer.Ordinal.Equals(y?.UserId, adminUserId))
                    return 1;

                if (x.IsGroupAdmin && !y.IsGroupAdmin)
                    return -1;

                if (y.IsGroupAdmin && !x.IsGroupAdmin)
                    return 1;

                var surnameComparison = StringComparer.CurrentCulture.Compare(x?.Surname, y?.Surname);

                if (surnameComparison != 0)
                    return surnameComparison;

                // string.Compare without a comparer is culture-sensitive, like the surname step
                // above.
                return string.Compare(x?.FirstName, y?.FirstName);
            });
        }

        void ChangeGroupRestrictionDescription()
        {
            // The enum value's name becomes the suffix of the resource key.
            // ResourceManager.GetString returns null when no such key exists, which clears the
            // description.
            var groupRestriction = SelectedGroupType.ToGroupTypeEnum();
            GroupRestrictionDescription = Resources.ResourceManager.GetString($"GroupRestrictionTypeDescription_{groupRestriction}");
        }

        protected override async Task OnBottomButton()
        {
            // Ignores a second press while a create, photo pick or profile view holds IsBusy.
            if (IsBusy)
                return;

            IsBusy = true;
            BottomButtonIsBusy = true;

            try
            {
                if (string.IsNullOrWhiteSpace(Name))
                {
                    // The flags are cleared before the alert so the screen is not left busy while
                    // the message is open. The finally block clears them again on the way out.
                    BottomButtonIsBusy = false;
                    IsBusy = false;
                    await this.DisplayAlert(
                        Resources.AlertMessage_ErrorTitle,
                        Resources.CreateGroupView_NoNameErrorMessage,
                        Resources.AlertMessage_OK);
                    return;
                }

                if (string.IsNullOrEmpty(SelectedGroupType))
                {
                    BottomButtonIsBusy = false;
                    IsBusy = false;
                    await this.DisplayAlert(
                        Resources.AlertMessage_ErrorTitle,
                        Resources.CreateGroupView_NoneRestrictionErrorMessage,
                        Resources.AlertMessage_OK);
                    return;
                }

                // Discoverable groups are created as GroupType.Public and non-discoverable ones as
                // GroupType.Private; the GroupType property is never consulted here.
                var groupType = IsDiscoverable ? GroupType.Public : GroupType.Private;
                var members = Members.ToList();

                // Sends each row's User record, the creator included, as the member list. The
                // restriction is passed as the enum's name after conversion through
                // ToGroupTypeEnum. The returned id is what the photo upload below needs.
                var uuid = await createGroupCommand.Execute(
                    Name,
                    Description,
                    members.Select(m => m.User).ToList(),
                    groupType,
                    HasLeaderboard,
                    SelectedGroupType.ToGroupTypeEnum().ToString()
                );

                // The photo is uploaded only after the group exists, because the upload needs the
                // id returned by create. If the upload throws, the group has already been created,
                // so the failure is logged and the screen still closes.
                if (_photoToUpload != null)
                {
                    try
                    {
                        // The picked file is read into bytes only now, at submit time, and not
                        // when it was picked.
                        await setGroupPhotoCommand.Execute(uuid, await _photoToUpload.ToBytes());
                    }
                    catch (Exception photoEx)
                    {
                        photoEx.Log();
                    }
                }

                // Closes with true only after creation succeeded. A failed photo upload is caught
                // above and does not stop this.
                await this.Close(true);
            }
            catch (Exception ex)
            {
                // Any exception from creating the group or closing lands here. The user sees the
                // create-failed alert, the exception is logged, and the screen stays open with its
                // fields intact for another attempt.
                BottomButtonIsBusy = false;
                IsBusy = false;
                await this.DisplayAlert(
                    Resources.AlertMessage_ErrorTitle,
                    Resources.CreateGroupView_CreateFailedErrorMessage,
                    Resources.AlertMessage_OK);
                ex.Log();
            }
            finally
            {
                BottomButtonIsBusy = false;
                IsBusy = false;
            }
        }

        /// <summary>
        /// Set only by OnAddPhoto and read only in OnBottomButton, so a picked photo stays local
        /// until the group exists and has an id.
        /// </summary>
        FileResult _photoToUpload;

        async Task OnAddPhoto()
        {
            // Shares the IsBusy guard with creation, so a pick cannot start while a create is
            // running.
            if (IsBusy)
                return;

            try
            {
                IsBusy = true;
                // Assigning the picker result overwrites any earlier pick. If the user cancels,
                // the result is null and the previously chosen photo is kept, matching what
                // GroupPhoto shows.
                var pickedPhoto = await MediaPicker.PickPhotoAsync();
                if (pickedPhoto == null)
                    return;

                _photoToUpload = pickedPhoto;
                
                GroupPhoto = ImageSource.FromFile(_photoToUpload.FullPath);
            }
            catch(Exception e)
            {
                // Only the exception message goes to the debug logger. The user is told through a
                // localized alert.
                debugLogger.WriteLine("Error updating photo - " + e.Message);
                await this.DisplayAlert(
                            Resources.CreateGroupView_PhotoError_Title,
                            Resources.CreateGroupView_PhotoError_Desc,
                            Resources.AlertMessage_OK);
            }
            finally
            {
                // Also runs on the cancelled-pick return, so cancelling does not leave the screen
                // busy.
                IsBusy = false;
            }
        }

        async Task OnActionSheet(GroupMemberViewModel viewmodel)
        {
            // Every row action simply opens that member's profile. No menu is shown first.
            await OnViewProfile(viewmodel);
        }

        /// <summary>
        /// Lists a single view-profile option, matching the one thing OnActionSheet does.
        /// </summary>
        protected string[] ActionSheetOptions() =>
            new[]
            {
                Resources.GroupMemberView_ActionSheet_ViewProfile
            };

        async Task OnViewProfile(GroupMemberViewModel viewmodel)
        {
            // Rows without a user or user id are ignored before IsBusy is touched, so they cannot
            // leave the screen marked busy.
            var user = viewmodel?.User;

            if (string.IsNullOrEmpty(user?.UserId))
                return;

            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                await this.ShowModal<ProfileViewModel>(
                    new ProfileViewModel.NavObj
                    {
                        UserId = user.UserId
                    },
                    animate: true);
            }
            finally
            {
                // Cleared even if ShowModal throws. The exception still propagates out of this
                // method.
                IsBusy = false;
            }
        }

        async Task OnViewOwnerProfile()
        {
            var adminId = adminUserId;

            // Before Init there is no owner id, so the command does nothing.
            if (string.IsNullOrEmpty(adminId))
                return;

            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                await this.ShowModal<ProfileViewModel>(
                    new ProfileViewModel.NavObj
                    {
                        UserId = adminId
                    },
                    animate: true);
            }
            finally
            {
                // Cleared even if ShowModal throws, as in OnViewProfile.
                IsBusy = false;
            }
        }
    }
}
