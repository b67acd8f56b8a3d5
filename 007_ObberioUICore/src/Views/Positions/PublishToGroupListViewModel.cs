/*
 * Lets the user pick groups and publish one order or trade instruction to each selected group.
 * Init must be called with the navigation object before publishing, because OnPublishCommand reads
 * and casts its Instruction. On first appearance the view model subscribes once to the current
 * user's groups. It drops groups that have a leaderboard, sorts the rest by name and replaces the
 * Groups collection. Publishing runs one group at a time, stops at the first failure with an
 * alert, and closes to the root only when every selected group succeeds.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Reactive.Linq;
using System.Windows.Input;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Extensions;
using MvvmHelpers.Commands;
using Obberio.Domain;
using MvvmHelpers;
using System.Threading;
using Obberio.Domain.DomainEntities.Interfaces;
using Obberio.Domain.DomainEntities;
using Obberio.UI.Core.Views.Account;
using System.Reactive.Disposables;
using System.Reactive.Subjects;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Views.Templates;
using Obberio.UI.Models;

namespace Obberio.UI.Core.Views.Positions
{
	public class PublishToGroupListViewModel : BaseViewModel
	{
		#region NavObj

		public class NavObj
		{
			public IPublishModel Instruction { get; set; }
		}

		#endregion
		#region View Model Properties

		MvvmHelpers.ObservableRangeCollection<GroupItemViewModel> groups = new MvvmHelpers.ObservableRangeCollection<GroupItemViewModel>();
		public MvvmHelpers.ObservableRangeCollection<GroupItemViewModel> Groups
		{
			get { return groups; }

			set
			{
				if (Equals(Groups, value))
					return;

				groups = value;

				OnPropertyChanged(nameof(Groups));
			}
		}
		#endregion

		#region View Model Methods

		bool publishIsBusy;
		public bool PublishIsBusy
		{
			get { return this.publishIsBusy; }
			set
			{
				if (this.publishIsBusy == value)
					return;

				this.publishIsBusy = value;
				OnPropertyChanged(nameof(this.PublishIsBusy));
			}
		}
		#endregion


		IDisposable groupsSubscription;
		readonly IUserGroupsQuery groupsQuery;
		readonly IPublishToGroupCommand publishToGroupCommand;
		readonly ISettingsService settingsService;
		NavObj nav;
		public ICommand PublishCommand { get; }
		public PublishToGroupListViewModel(IUserGroupsQuery groupsQuery, IPublishToGroupCommand publishToGroupCommand, ISettingsService settingsService)
		{
			this.groupsQuery = groupsQuery;
			this.publishToGroupCommand = publishToGroupCommand;
			this.settingsService = settingsService;
			this.PublishCommand = new AsyncCommand(this.OnPublishCommand);
		}

		public void Init(NavObj parameter)
		{
			this.nav = parameter;
		}
		public override void OnViewAppearing()
		{
			// The subscription is created once and kept, so later appearances do not add duplicate
			// handlers.
			if (this.groupsSubscription != null)
				return;

			this.groupsSubscription = this.groupsQuery
				.Get(this.settingsService.GetCurrentUserId())
				.ObserveOn(SynchronizationContext.Current)
				.Subscribe
				(groups =>
					{
						var items = groups
						            .Where(g => !g.HasLeaderboard)
						            .OrderBy(g => g.Name)
						            .Select(CreateGroup)
						            .ToList();

						// Every emission rebuilds all items from the models; errors from the
						// stream go to the empty handler below and are ignored.
						this.Groups.ReplaceRange(items);
					},
					_ =>
					{
					}
				);
		}


		#region Adapter methods

		GroupItemViewModel CreateGroup(GroupItemModel model)
		{
			var viewmodel = new GroupItemViewModel {Id = model.GroupId};
			UpdateGroup(model, viewmodel);

			return viewmodel;
		}

		/// <summary>
		/// Only the name is copied here; Id is set once in CreateGroup.
		/// </summary>
		void UpdateGroup(GroupItemModel model, GroupItemViewModel viewmodel)
		{
			viewmodel.Name = model.Name;
		}

		#endregion

		async Task OnPublishCommand()
		{
			if (this.IsBusy)
				return;

			// The separate PublishIsBusy check ignores a second tap while the loop is still
			// awaiting.
			if (this.PublishIsBusy)
			{
				return;
			}

			if (!this.Groups.Any(item => item.IsSelected))
			{
				await this.DisplayAlert(Resources.PublishToGroupView_NoGroupsSelected_Title, Resources.PublicGroupsListViewModel_NoGroupsSelected, Resources.AlertMessage_OK);
				return;
			}

			this.IsBusy = true;
			this.PublishIsBusy = true;

			// Selected items are copied into an array because the loop clears IsSelected on the
			// live collection between awaits.
			var groups = this.Groups
			                 .Where(item => item.IsSelected)
			                 .Select(item => item)
			                 .ToArray();


			foreach (var group in groups)
			{
				try
				{
					// Any instruction other than a PublishOrderModel is cast to PublishTradeModel;
					// a failing cast or a null nav throws inside the try and reaches the general
					// catch.
					if (this.nav.Instruction is PublishOrderModel)
					{
						await this.publishToGroupCommand
							.Execute(group.Id, (PublishOrderModel) this.nav.Instruction);
					}
					else
					{
						await this.publishToGroupCommand
						          .Execute(group.Id, (PublishTradeModel) this.nav.Instruction);
					}

					// Clearing the selection after success means a retry after a later failure
					// republishes only the groups still selected, for example two of three.
					this.Groups.First(item => item.Id == group.Id).IsSelected = false;
				}
				catch (PublishToGroupCommand.NotAllowedToPublishException)
				{
					// The alert names the failing group, then both flags are reset and the method
					// returns, leaving later groups unpublished and the page open.
					await this.DisplayAlert(
						Resources.PublishToGroupView_Error_NotAllowedToPublish_Title,
						string.Format(Resources.PublishToGroupView_Error_NotAllowedToPublish, group.Name),
						Resources.AlertMessage_OK);
					this.IsBusy = false;
					this.PublishIsBusy = false;
					return;
				}
				catch (Exception)
				{
					await this.DisplayAlert(
						Resources.PublishToGroupView_Error_Title,
						string.Format(Resources.PublishToGroupView_Error_Body, group.Name),
						Resources.AlertMessage_OK);
					this.IsBusy = false;
					this.PublishIsBusy = false;
					return;
				}
			}

			this.IsBusy = false;
			this.PublishIsBusy = false;

			// Reached only when no group threw, so the page closes back to the root.
			await this.CloseToRoot(true);
		}
	}
}
