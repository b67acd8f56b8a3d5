/*
 * Shows the current user's groups as a list and keeps it current while the view is on screen. On
 * appearing it subscribes to group-update notifications and starts a load, and every notification
 * triggers another load. Each load runs the user-groups query for the current user id and merges
 * the results into Groups by group id. Groups are kept newest last message first. Boolean flags
 * drive the view's states: loading, empty placeholder, error, and page shown. Commands open the
 * create, discover and chat views, and each returns early while IsBusy is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmHelpers;
using MvvmHelpers.Commands;
using Obberio.Domain;
using Obberio.Domain.Enums;
using Obberio.Domain.Logging;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.StreamRecorders;
using Obberio.UI.Core.Views.Activity.Groups.Edit;
using Obberio.UI.Core.Views.Discover;
using Obberio.UI.Core.Views.Groups.Chat;
using Obberio.UI.Core.Views.Templates;
using Obberio.UI.Models;
using Xamarin.Forms;
using Command = Xamarin.Forms.Command;

namespace Obberio.UI.Core.Views.Activity.Groups.List
{
    public class MyGroupsListViewModel : BaseViewModel
    {
        private ICommand discoverGroupsCommand;
        private ICommand refreshCommand;
        private bool isRefreshing;
        private bool isLoadingGroups;
        private bool showEmptyPlaceholder;
        private bool showGeneralError;
        private bool showPage;

        private readonly IGroupsUpdateListener groupsUpdateListener;
        private readonly IUserGroupsQuery userGroupsQuery;
        private readonly ISettingsService settingsService;
        private readonly IDebugLogger debugLogger;

        /// <summary>
        /// groupsUpdatedSubscription exists only between appearing and disappearing;
        /// userGroupsSubscription is disposed and replaced at each load, so only the latest query
        /// delivers results.
        /// </summary>
        private IDisposable groupsUpdatedSubscription;
        private IDisposable userGroupsSubscription;
        
        public ICommand CreateGroupCommand { get; }
        public ICommand DiscoverGroupsCommand
        {
            get => discoverGroupsCommand;
            set
            {
                if (Equals(discoverGroupsCommand, value))
                {
                    return;
                }

                discoverGroupsCommand = value;
                OnPropertyChanged(nameof(DiscoverGroupsCommand));
            }
        }
        public ICommand GroupSelectedCommand { get; }
        public ICommand RetryCommand { get; }
        public ICommand RefreshCommand
        {
            get => refreshCommand;
            private set
            {
                if (Equals(refreshCommand, value))
                {
                    return;
                }

                refreshCommand = value;
                OnPropertyChanged(nameof(RefreshCommand));
            }
        }
        public bool IsRefreshing
        {
            get => isRefreshing;
            set
            {
                if (isRefreshing == value)
                {
                    return;
                }

                isRefreshing = value;
                OnPropertyChanged(nameof(IsRefreshing));
            }
        }
        public bool IsLoadingGroups
        {
            get => isLoadingGroups;
            set
            {
                if (isLoadingGroups == value)
                {
                    return;
                }

                isLoadingGroups = value;
                OnPropertyChanged(nameof(IsLoadingGroups));
            }
        }
        public bool ShowEmptyPlaceholder
        {
            get => showEmptyPlaceholder;
            set 
            {
                if (showEmptyPlaceholder == value)
                {
                    return;
                }

                showEmptyPlaceholder = value;
                OnPropertyChanged(nameof(ShowEmptyPlaceholder));
            }
        }
        public bool ShowGeneralError
        {
            get => showGeneralError;
            set
            {
                if (showGeneralError == value)
                {
                    return;
                }

                showGeneralError = value;
                OnPropertyChanged(nameof(ShowGeneralError));
            }
        }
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

        public ObservableRangeCollection<GroupItemViewModel> Groups { get; } = new ObservableRangeCollection<GroupItemViewModel>();

        /// <summary>
        /// Orders items by LastMessageTimestamp, newest first: x at 10:00 and y at 09:00 gives
        /// y.CompareTo(x) &lt; 0, so x comes first. A null y returns -1, which puts non-null items
        /// ahead of it; a null x is compared as DateTime.MinValue, which puts it after any later y.
        /// </summary>
        private readonly IComparer<GroupItemViewModel> displayOrder = Comparer<GroupItemViewModel>.Create((x, y) =>
        {
            if (y == null)
            {
                return -1;
            }

            return y.LastMessageTimestamp.CompareTo(x?.LastMessageTimestamp ?? DateTime.MinValue);
        });

        public MyGroupsListViewModel(
            IGroupsUpdateListener groupsUpdateListener,
            IUserGroupsQuery userGroupsQuery,
            ISettingsService settingsService,
            IDebugLogger debugLogger)
        {
            this.groupsUpdateListener = groupsUpdateListener;
            this.userGroupsQuery = userGroupsQuery;
            this.settingsService = settingsService;
            this.debugLogger = debugLogger;

            CreateGroupCommand = new AsyncCommand(OnCreateGroupCommand);
            GroupSelectedCommand = new AsyncCommand<GroupItemViewModel>(OnGroupSelectedCommand);
            DiscoverGroupsCommand = new AsyncCommand(OnDiscoverGroupsCommand);
            RetryCommand = new Command(OnRetry);
            RefreshCommand = new Command(OnRefresh);
        }
        
        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            
            // Disposing the earlier subscription first keeps repeated appearances from stacking
            // handlers, each of which would start its own reload.
            groupsUpdatedSubscription?.Dispose();
            // The query runs on the default scheduler, and results are marshalled back to the
            // context captured here, so bound properties change on that context.
            groupsUpdatedSubscription = groupsUpdateListener
                .GroupsUpdated
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(OnGroupsUpdated);

            LoadGroups();
        }

        public override void OnViewDisappearing()
        {
            // Update notifications stop while hidden; a query already running under
            // userGroupsSubscription can still deliver and update the list.
            groupsUpdatedSubscription?.Dispose();
            groupsUpdatedSubscription = null;

            base.OnViewDisappearing();
        }

        private void OnRetry()
        {
            // The error view is hidden before reloading; if this load also fails before any page
            // was shown, the error handler sets it again.
            ShowGeneralError = false;
            LoadGroups();
        }

        private void LoadGroups()
        {
            IsLoadingGroups = true;

            // After this disposal, results from a previous, slower load can no longer arrive and
            // overwrite newer ones.
            userGroupsSubscription?.Dispose();
            userGroupsSubscription = userGroupsQuery
                .Get(settingsService.GetCurrentUserId())
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(
                    groups =>
                    {
                        // Each emission is merged rather than replacing the list. Groups absent
                        // from a later emission stay in Groups, because this code only adds,
                        // reinserts or updates items.
                        groups
                            .OrderByDescending(g => g.LastMessage?.Timestamp ?? DateTime.MinValue)
                            .Where(g => g != null)
                            .ToList()
                            .ForEach(update =>
                            {
                                // Items are matched by group id, so a repeated id in the emission
                                // updates one existing item instead of adding a duplicate.
                                var group = Groups.FirstOrDefault(f => f.Id == update.GroupId);
                                if (group == null)
                                {
                                    Groups.AddSorted(CreateGroup(update), displayOrder);
                                    return;
                                }

                                if (group.LastMessageTimestamp != update.LastMessage?.Timestamp)
                                {
                                    // remove & reinsert group to keep order up to date
                                    Groups.Remove(group);
                                    // The update must land between Remove and AddSorted, so the
                                    // insert position is computed from the new timestamp rather
                                    // than the old one.
                                    UpdateGroup(update, group);
                                    Groups.AddSorted(group, displayOrder);
                                    return;
                                }

                                // The timestamp is unchanged, so the position is still correct and
                                // only the displayed fields are refreshed in place.
                                UpdateGroup(update, group);
                            });
                        
                        // The count is taken after the merge. Since items are never removed, the
                        // placeholder stays hidden once any group has arrived.
                        ShowEmptyPlaceholder = Groups.Count == 0;

                        // ShowPage is set by a successful emission and never cleared. The error
                        // handler relies on it to tell a failed first load from a failed reload.
                        ShowPage = true;
                        ShowGeneralError = false;
                        IsLoadingGroups = false;
                        IsRefreshing = false;
                    },
                    ex =>
                    {
                        // Both spinners are cleared on failure. Under Rx rules this subscription
                        // then ends, and later update notifications start a fresh load.
                        IsLoadingGroups = false;
                        IsRefreshing = false;
                        if (ShowPage)
                        {
                            // page already shown, keep it instead of the error view
                            return;
                        }
                        
                        // Reached only when no emission has ever succeeded. RetryCommand clears
                        // this flag and loads again.
                        ShowGeneralError = true;
                    });
        }

        /// <summary>
        /// The ids are not used; any notification reloads the whole list for the current user.
        /// </summary>
        private void OnGroupsUpdated(string[] groupIds)
        {
            LoadGroups();
        }

        private async Task OnCreateGroupCommand()
        {
            if (IsBusy)
            {
                return;
            }

            // IsBusy blocks the other navigation commands until this one finishes, and finally
            // releases it even if Show throws.
            IsBusy = true;

            try
            {
                // Groups created from this list start as not discoverable.
                var navObj = new CreateGroupViewModel.NavObj
                {
                    DefaultDiscoverable = false
                };

                await this.Show<CreateGroupViewModel>(navObj);
            }
            finally
            {
                IsBusy = false;
            }
        }
                
        /// <summary>
        /// A null selection is ignored. Navigation exceptions are caught and dropped, so a failed
        /// open leaves the list as it was and clears IsBusy.
        /// </summary>
        private async Task OnGroupSelectedCommand(GroupItemViewModel viewmodel)
        {
            if (viewmodel == null)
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

                var navObj = new GroupChatViewModel.NavParameter
                {
                    GroupId = viewmodel.Id,
                    GroupName = viewmodel.Name
                };
                
                await this.Show<GroupChatViewModel>(navObj);
            }
            catch (Exception)
            {
            }
            finally
            {
                IsBusy = false;
            }
        }
        
        private async Task OnDiscoverGroupsCommand()
        {
            if (IsBusy)
            {
                return;
            }
            
            try
            {
                IsBusy = true;
                // Any exception from Show propagates to the AsyncCommand after finally has reset
                // IsBusy.
                await this.Show<DiscoverViewModel>();
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// LoadGroups only sets up the subscription and returns. IsBusy is therefore held just for
        /// that setup, not for the load itself. The catch sees only exceptions thrown
        /// synchronously, such as from GetCurrentUserId or Get. Errors in the result stream go to
        /// LoadGroups' error handler, which also clears IsRefreshing.
        /// </summary>
        private void OnRefresh()
        {
            if (IsBusy)
            {
                return;
            }

            try
            {
                IsBusy = true;
            
                LoadGroups();
            }
            catch (Exception ex)
            {
                debugLogger.WriteLine("Unable to sync groups in " + this.GetType().Name);
                debugLogger.WriteLine("Message: " + ex.Message);
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// The id is set only here; later merges reuse the item and change everything except Id
        /// through UpdateGroup.
        /// </summary>
        private GroupItemViewModel CreateGroup(GroupItemModel group)
        {
            var viewmodel = new GroupItemViewModel
            {
                Id = group.GroupId
            };

            UpdateGroup(group, viewmodel);

            return viewmodel;
        }

        /// <summary>
        /// Maps a model onto an item. A SubscriptionCharge with any value marks it paid, and 3
        /// unread messages gives HasUpdates true while 0 gives false. With no last message, the
        /// timestamp becomes DateTime.MinValue and the text empty, so the group sorts after all
        /// groups that have messages. IsMember is set true for every item.
        /// </summary>
        private void UpdateGroup(GroupItemModel group, GroupItemViewModel viewmodel)
        {
            viewmodel.Name = group.Name;
            viewmodel.IsPaid = group.SubscriptionCharge.HasValue;
            viewmodel.IsViewOnly = group.RestrictionType == GroupRestrictionType.ViewOnly;
            viewmodel.IsAdminOnly = group.RestrictionType == GroupRestrictionType.AdminOnly;
            viewmodel.LastImageUpdate = group.LastPictureUploadedTimestamp;
            viewmodel.LastMessageTimestamp = group.LastMessage?.Timestamp ?? DateTime.MinValue;
            viewmodel.LastMessageText = group.LastMessage?.Body ?? string.Empty;
            viewmodel.IsMember = true;
            viewmodel.HasUpdates = group.UnreadMessageCount > 0;
        }
    }
}
