/*
 * Shows the groups of one user. Init stores the navigation data and sets the title and first name.
 * Each time the view appears, LoadItems subscribes to the groups query for nav.UserId and merges
 * every emitted batch into Items, matched by Id and ordered by name. On completion or error the
 * loading flags are cleared, IsError is set and HasAtLeastOneItem is recomputed. Init has to run
 * before the view appears, because LoadItems reads the stored nav object; RetryCommand reloads,
 * and GroupCommand opens the tapped group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmHelpers.Commands;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Views.Groups.Edit;
using Obberio.UI.Core.Views.Templates;
using Obberio.UI.Extensions;
using Obberio.UI.Models;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Account
{
    public class GroupListViewModel : BaseViewModel
    {
        private string title;

        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                if (string.Equals(title, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                title = value;
                OnPropertyChanged(nameof(Title));
            }
        }

        private string firstName;

        public string FirstName
        {
            get
            {
                return firstName;
            }
            set
            {
                if (string.Equals(firstName, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                firstName = value;
                OnPropertyChanged(nameof(FirstName));
            }
        }

        /// <summary>
        /// Starts as true and is recomputed only when the query completes or fails, so until then
        /// the view reports items as present even while Items is still empty.
        /// </summary>
        private bool hasAtLeastOneItem = true;

        public bool HasAtLeastOneItem
        {
            get
            {
                return hasAtLeastOneItem;
            }
            set
            {
                if (hasAtLeastOneItem == value)
                {
                    return;
                }

                hasAtLeastOneItem = value;
                OnPropertyChanged(nameof(HasAtLeastOneItem));
            }
        }

        private bool isLoading;

        public bool IsLoading
        {
            get
            {
                return isLoading;
            }
            set
            {
                if (isLoading == value)
                {
                    return;
                }

                isLoading = value;
                OnPropertyChanged(nameof(IsLoading));
            }
        }

        private bool isRefreshing;

        public bool IsRefreshing
        {
            get
            {
                return isRefreshing;
            }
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

        private bool isError;

        public bool IsError
        {
            get
            {
                return isError;
            }
            set
            {
                if (isError == value)
                {
                    return;
                }

                isError = value;
                OnPropertyChanged(nameof(IsError));
            }
        }

        private ICommand retryCommand;

        public ICommand RetryCommand
        {
            get
            {
                return retryCommand;
            }
            set
            {
                if (object.Equals(retryCommand, value))
                {
                    return;
                }

                retryCommand = value;
                OnPropertyChanged(nameof(RetryCommand));
            }
        }

        private ICommand groupCommand;

        public ICommand GroupCommand
        {
            get
            {
                return groupCommand;
            }
            set
            {
                if (object.Equals(groupCommand, value))
                {
                    return;
                }

                groupCommand = value;
                OnPropertyChanged(nameof(GroupCommand));
            }
        }

        /// <summary>
        /// The same collection instance is reused across reloads; each batch from the query is
        /// merged into it rather than assigned in its place.
        /// </summary>
        private ObservableMergeCollection<GroupItemViewModel> items = new ObservableMergeCollection<GroupItemViewModel>();

        public ObservableMergeCollection<GroupItemViewModel> Items
        {
            get
            {
                return items;
            }
            set
            {
                if (object.Equals(Items, value))
                {
                    return;
                }

                items = value;
                OnPropertyChanged(nameof(Items));
            }
        }

        private readonly IUserGroupsQuery groupsQuery;
        private readonly GroupComparer groupComparer = new GroupComparer();
        /// <summary>
        /// Holds the current query subscription; LoadItems disposes the previous one before
        /// subscribing again, so an earlier load stops delivering into Items.
        /// </summary>
        private IDisposable groupsSubscription;
        private NavObj nav;

        /// <summary>
        /// Both commands are created once here and never replaced by this class.
        /// </summary>
        public GroupListViewModel(IUserGroupsQuery groupsQuery)
        {
            this.groupsQuery = groupsQuery;
            RetryCommand = new Xamarin.Forms.Command(OnRetry);
            GroupCommand = new AsyncCommand<GroupItemViewModel>(OnGroupCommand);
        }

        /// <summary>
        /// Must be called before OnViewAppearing, since LoadItems dereferences nav; the resource
        /// format string receives the first name as its argument.
        /// </summary>
        public void Init(NavObj nav)
        {
            this.nav = nav;

            Title = string.Format(Resources.ViewProfileGroupsView_TitleFormatString, nav.UserFirstName);
            FirstName = nav.UserFirstName;
        }

        private void LoadItems()
        {
            // IsBusy stays set until Groups_OnComplete or Groups_OnError clears it, and
            // OnGroupCommand ignores taps while it is set.
            IsBusy = true;
            groupsSubscription?.Dispose();
            // The query runs on the default scheduler, while its callbacks are marshalled back to
            // the synchronization context current at this call, so property changes are raised on
            // the calling thread.
            groupsSubscription = groupsQuery.Get(nav.UserId).SubscribeOn(Scheduler.Default).ObserveOn(SynchronizationContext.Current).Subscribe(Groups_OnNext, Groups_OnError, Groups_OnComplete);
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();

            // Every appearance shows the loading state and reloads, not just the first one.
            IsLoading = true;
            LoadItems();
        }

        private void Groups_OnNext(IEnumerable<GroupItemModel> groups)
        {
            // Each batch is materialised once and turned into new view models; the merge treats
            // two entries with the same Id as the same group and uses groupComparer for the order.
            Items.Merge(groups.ToList().Select(CreateGroup), (existing, merged) => existing.Id == merged.Id, groupComparer);
        }

        private void Groups_OnError(Exception e)
        {
            // Items merged before the failure are kept, so a failure after a batch of three groups
            // leaves HasAtLeastOneItem true alongside IsError.
            IsLoading = false;
            IsRefreshing = false;
            IsBusy = false;
            IsError = true;
            HasAtLeastOneItem = Items.Any();
        }

        /// <summary>
        /// Runs once the query finishes; HasAtLeastOneItem becomes false only if nothing was
        /// merged, which lets the view show its empty state.
        /// </summary>
        private void Groups_OnComplete()
        {
            IsLoading = false;
            IsError = false;
            IsBusy = false;
            IsRefreshing = false;
            HasAtLeastOneItem = Items.Count > 0;
        }

        /// <summary>
        /// The Id is set only here because it is the merge key; UpdateGroup copies the remaining
        /// display fields, which is currently just Name.
        /// </summary>
        private GroupItemViewModel CreateGroup(GroupItemModel model)
        {
            GroupItemViewModel viewmodel = new GroupItemViewModel
            {
                Id = model.GroupId
            };

            UpdateGroup(model, viewmodel);
            return viewmodel;
        }

        private void UpdateGroup(GroupItemModel model, GroupItemViewModel viewmodel)
        {
            viewmodel.Name = model.Name;
        }

        /// <summary>
        /// Clears the error before reloading, so the view switches from the error state to the
        /// loading state.
        /// </summary>
        private void OnRetry()
        {
            IsLoading = true;
            IsError = false;
            LoadItems();
        }

        private async Task OnGroupCommand(GroupItemViewModel viewmodel)
        {
            // Taps on a null item, or while a load is in progress, are ignored.
            if (IsBusy || viewmodel == null)
            {
                return;
            }

            try
            {
                await this.Show<ViewGroupAsNonMemberViewModel>(new ViewGroupAsNonMemberViewModel.NavObj
                {
                    GroupId = viewmodel.Id,
                }, true, true);
            }
            finally
            {
                // Resets IsBusy even if navigation throws, so later taps are not blocked.
                IsBusy = false;
            }
        }

        /// <summary>
        /// Orders groups by Name using string.CompareTo, which is culture-sensitive; for example
        /// "Alpha" sorts before "Beta", and equal names compare as 0.
        /// </summary>
        private sealed class GroupComparer : IComparer<GroupItemViewModel>
        {
            public int Compare(GroupItemViewModel x, GroupItemViewModel y)
            {
                return x.Name.CompareTo(y.Name);
            }
        }

        /// <summary>
        /// Navigation payload: UserId selects whose groups are loaded, and UserFirstName fills
        /// Title and FirstName.
        /// </summary>
        public class NavObj
        {
            public string UserId { get; set; }
            public string UserFirstName { get; set; }
        }
    }
}
