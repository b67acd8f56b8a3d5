/*
 * Init stores the NavObj passed from the group page and rebuilds Members from its AllMembers,
 * deciding for each row whether the action sheet is offered. The two commands are built once in
 * the constructor and handed to every row. The action sheet dispatches on the label of the chosen
 * button to view the profile, toggle admin rights or remove the member. Each of those handlers
 * returns early while IsBusy is set and clears it in finally, so only one request runs at a time.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Obberio.Domain;
using Obberio.Domain.DomainEntities;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Views.Profile;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Groups.Edit
{
    /// <summary>
    /// All members of a group (ViewAllMembersView), opened from the group's page with the members it
    /// has loaded. A group admin removes another member, or gives or takes their admin rights, through
    /// that member's action sheet.
    /// </summary>
    public class ViewAllMembersViewModel : BaseViewModel
    {
        private readonly ISettingsService settingsService;
        private readonly IRemoveMembersFromGroupCommand removeMembersCommand;
        private readonly IUpdateGroupMemberCommand updateMemberCommand;
        /// <summary>
        /// Null until Init runs; GroupName guards with ?., but the remove and toggle handlers read
        /// nav.GroupId directly, so they may only run after Init.
        /// </summary>
        private NavObj nav;

        public ViewAllMembersViewModel(ISettingsService settingsService, IRemoveMembersFromGroupCommand removeMembersCommand,
            IUpdateGroupMemberCommand updateMemberCommand)
        {
            this.settingsService = settingsService;
            this.removeMembersCommand = removeMembersCommand;
            this.updateMemberCommand = updateMemberCommand;
            ViewProfileCommand = new Command<GroupMemberViewModel>(async m => await OnViewProfile(m));
            DisplayActionSheetCommand = new Command<GroupMemberViewModel>(async m => await OnActionSheet(m));
        }

        /// <summary>
        /// Computed from nav with no setter, so Init raises its change notice by hand.
        /// </summary>
        public string GroupName => nav?.GroupName;

        public ObservableCollection<GroupMemberViewModel> Members { get; } = new ObservableCollection<GroupMemberViewModel>();

        public Command<GroupMemberViewModel> ViewProfileCommand { get; }

        public Command<GroupMemberViewModel> DisplayActionSheetCommand { get; }

        public class NavObj
        {
            public string GroupId { get; set; }
            public string GroupName { get; set; }
            public string AdminUserId { get; set; }
            public List<DeUserCompact> AllMembers { get; set; }
        }

        public void Init(NavObj nav)
        {
            this.nav = nav;
            OnPropertyChanged(nameof(GroupName));

            // Only a group admin may remove members; the creator and the admin themselves can't be removed.
            var currentUserId = settingsService.GetCurrentUserId();
            // Example: if the current user's id is u1 and u1's entry has IsGroupAdmin set, isAdmin
            // is true; if the current user is not in AllMembers, isAdmin is false and no row
            // offers the action sheet.
            var isAdmin = nav.AllMembers.Any(m => m.UserId == currentUserId && m.IsGroupAdmin);
            // Clearing first means a second Init replaces the rows instead of appending to them.
            Members.Clear();
            foreach (var user in nav.AllMembers)
            {
                // For an admin viewer, CanDisplayActionSheet is false on their own row and on the
                // creator's row (AdminUserId), and true on every other row; for a non-admin viewer
                // it is false everywhere.
                Members.Add(new GroupMemberViewModel
                {
                    User = user,
                    Name = user.FirstName.ConcatFirstNameLastName(user.Surname),
                    IsAdmin = user.IsGroupAdmin,
                    IsCreator = user.UserId == nav.AdminUserId,
                    IsDemo = user.IsDemo,
                    CanDisplayActionSheet = isAdmin && user.UserId != currentUserId && user.UserId != nav.AdminUserId,
                    DisplayActionSheetCommand = DisplayActionSheetCommand,
                    ViewProfileCommand = ViewProfileCommand
                });
            }
        }

        private async Task OnActionSheet(GroupMemberViewModel member)
        {
            // Kept in a local so the returned label can be compared against the same string that
            // was shown.
            var toggleAdmin = member.IsAdmin ? Resources.GroupMemberView_ActionSheet_RevokeAdminRights : Resources.GroupMemberView_ActionSheet_GiveAdminRights;
            var action = await this.DisplayActionSheet(
                string.Format(Resources.GroupMemberView_ActionSheet_TitleFormatString, member.Name),
                Resources.AlertMessage_Cancel,
                Resources.GroupMemberView_ActionSheet_RemoveFromGroup,
                Resources.GroupMemberView_ActionSheet_ViewProfile,
                toggleAdmin);

            // Any other result, such as cancel, matches no branch and does nothing.
            if (action == Resources.GroupMemberView_ActionSheet_ViewProfile)
            {
                // OnActionSheet never sets IsBusy, so this call isn't blocked by its own flow.
                await OnViewProfile(member);
            }
            else if (action == toggleAdmin)
            {
                await OnToggleAdmin(member);
            }
            else if (action == Resources.GroupMemberView_ActionSheet_RemoveFromGroup)
            {
                await OnRemoveMember(member);
            }
        }

        private async Task OnRemoveMember(GroupMemberViewModel member)
        {
            // The busy check short-circuits before the dialog, so no confirmation appears while
            // another request runs; answering No returns without changing anything.
            if (IsBusy || !await this.DisplayAlert(
                    Resources.ViewGroupAsAdminView_RemoveMember_Title,
                    string.Format(Resources.ViewGroupAsAdminView_RemoveMember_MessageFormat, member.Name),
                    Resources.AlertMessage_Yes,
                    Resources.AlertMessage_No))
            {
                return;
            }

            IsBusy = true;
            try
            {
                await removeMembersCommand.Execute(nav.GroupId, new List<DeUserCompact> { member.User });
                // The row is dropped only after the command completes, so on failure it stays in
                // the list.
                Members.Remove(member);
            }
            catch (Exception ex)
            {
                ex.Log();
                await this.DisplayAlert(Resources.AlertMessage_ErrorTitle, Resources.ViewGroupAsAdminView_SaveFailedErrorMessage, Resources.AlertMessage_OK);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task OnToggleAdmin(GroupMemberViewModel member)
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;
            // The entity is flipped before the call while the row's IsAdmin still holds the old
            // value, which the catch uses to undo it. Example: a non-admin gets IsGroupAdmin true
            // and is sent; on success the row becomes admin, on failure IsGroupAdmin goes back to
            // false.
            member.User.IsGroupAdmin = !member.IsAdmin;
            try
            {
                await updateMemberCommand.Execute(nav.GroupId, member.User);
                member.IsAdmin = member.User.IsGroupAdmin;
            }
            catch (Exception ex)
            {
                member.User.IsGroupAdmin = member.IsAdmin;
                ex.Log();
                await this.DisplayAlert(Resources.ViewGroupAsAdminView_ToggleAdminError_Title, Resources.ViewGroupAsAdminView_ToggleAdminError_Description, Resources.AlertMessage_OK);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task OnViewProfile(GroupMemberViewModel member)
        {
            // The null-conditionals turn a null row or user into a null id, which the next check
            // rejects.
            var userId = member?.User?.UserId;
            if (string.IsNullOrEmpty(userId) || IsBusy)
            {
                return;
            }

            // Holding IsBusy across the navigation blocks the other actions until Show completes,
            // and finally clears it even if Show throws.
            IsBusy = true;
            try
            {
                await this.Show<ProfileViewModel>(new ProfileViewModel.NavObj { UserId = userId }, true, true);
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
