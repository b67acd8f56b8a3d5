using System;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading;
using System.Windows.Input;
using MvvmHelpers;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Views.Discover;
using Obberio.UI.Core.Views.Templates;
using Xamarin.Forms;

namespace Obberio.UI.Core.PageViewsAndPageViewModels.GroupsSubPageViews
{
    /// <summary>
    /// The group leaderboard (trader table) page the group chat opens for its group: the group's members in the order
    /// the server ranks them, as the discover lists' user rows (a tap opens the member's profile).
    /// </summary>
    public class TraderTablePageViewModel : Views.BaseViewModel
    {
        private readonly IGroupLeaderboardQuery groupLeaderboardQuery;
        private IDisposable leaderboardSubscription;
        private bool showGeneralError;

        public string GroupId { get; private set; }

        public ObservableRangeCollection<UserItemViewModel> Items { get; } = new ObservableRangeCollection<UserItemViewModel>();

        public bool ShowGeneralError
        {
            get => showGeneralError;
            set => SetProperty(ref showGeneralError, value);
        }

        public ICommand RetryCommand { get; }

        public TraderTablePageViewModel(IGroupLeaderboardQuery groupLeaderboardQuery)
        {
            this.groupLeaderboardQuery = groupLeaderboardQuery;
            RetryCommand = new Command(LoadItems);
        }

        public void Init(string groupId)
        {
            GroupId = groupId;
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            LoadItems();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            leaderboardSubscription?.Dispose();
        }

        /// <summary>
        /// The cached table shows first, then the server's; each replaces the rows. An error shows only when nothing is listed.
        /// </summary>
        private void LoadItems()
        {
            leaderboardSubscription?.Dispose();
            IsBusy = true;
            ShowGeneralError = false;
            leaderboardSubscription = groupLeaderboardQuery.GetByGroupId(GroupId)
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(
                    users => Items.ReplaceRange(users.Select(user => user.ToViewModel())),
                    ex =>
                    {
                        IsBusy = false;
                        ShowGeneralError = Items.Count == 0;
                    },
                    () => IsBusy = false);
        }
    }
}
