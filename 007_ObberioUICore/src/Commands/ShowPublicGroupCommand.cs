/*
 * Opens a group from its id. The group is loaded, and an alert is shown if it cannot be found.
 * Otherwise the current user goes to the group chat if listed among the group's contacts, or to
 * the non-member view if not.
 */
using System;
using System.Linq;
using Obberio.Domain;
using Obberio.Domain.DomainEntities.GroupChat;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Services;
using Obberio.UI.Core.Views.Groups.Edit;
using System.Threading.Tasks;
using Obberio.UI.Core.Views.Groups.Chat;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;

namespace Obberio.UI.Core.Commands
{
	public class ShowPublicGroupCommand : IShowPublicGroupCommand
	{
		readonly INavigationService _navigationService;
		readonly ISettingsService _settingsService;
		readonly IGroupQuery _groupQuery;
		readonly IAlertService _alertService;
		public ShowPublicGroupCommand(INavigationService navigationService, ISettingsService settingsService, IGroupQuery groupQuery, IAlertService alertService)
		{
			_navigationService = navigationService;
			_settingsService = settingsService;
			_groupQuery = groupQuery;
			_alertService = alertService;
		}

		public async Task Execute(string groupId)
		{
			// Only the first value the query emits is used; FirstAsync throws if the sequence
			// completes without one.
			var bg = await _groupQuery.GetByGroupId(groupId).FirstAsync().ToTask();
			if (bg == null)
			{
				await _alertService.DisplayAlert(Resources.CannotLoadGroupDetails_ErrorTitle,
													 Resources.CannotLoadGroupDetails_ErrorBody,
													 Resources.AlertMessage_OK);
				return;
			}

			var identity = _settingsService.GetCurrentUserId();
			// Membership means some contact's UserId equals the current user id; a group with no
			// contacts makes the user a non-member.
			var isMember = bg.Contacts.Any(g => g.UserId == identity);
			if (isMember)
			{
				var navObj = new GroupChatViewModel.NavParameter
				{
					GroupId = groupId,
					GroupName = bg.Name,
				};
				await _navigationService.Show<GroupChatViewModel>(navObj, true, true);
			}
			else
			{
				// Only the group id is passed here, while the chat navigation above also carries
				// the group name.
				var siteInviteNavObj = new ViewGroupAsNonMemberViewModel.NavObj
				{
					GroupId = groupId,
				};

				await _navigationService.Show<ViewGroupAsNonMemberViewModel>(siteInviteNavObj, true, true);
			}
		}
	}
}
