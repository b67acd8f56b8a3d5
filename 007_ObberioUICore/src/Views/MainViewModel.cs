using System;
using System.Collections.Generic;
using Obberio.Domain;
using Obberio.UI.Core.Views.Account;
using Obberio.UI.Core.Views.Activity;
using Obberio.UI.Core.Views.Discover;
using Obberio.UI.Core.Views.Positions;
using Obberio.UI.Core.Views.Trade.List;

namespace Obberio.UI.Core.Views
{
    /// <summary>
    /// The main page after sign-in: one tab per area, in the order discover, activity, trade,
    /// positions, account.
    /// </summary>
    public class MainViewModel : BaseViewModel, ITabbedViewModel
    {
        private readonly IPushNotificationTokenChangedMessageHandler pushNotificationTokenChangedMessageHandler;
        private INavigationAware currentPage;

        public MainViewModel(IPushNotificationTokenChangedMessageHandler pushNotificationTokenChangedMessageHandler,
            ISettingsService settingsService,
            DiscoverViewModel discover,
            Func<ActivityViewModel> activity,
            Func<CategoryListViewModel> trade,
            Func<PositionsViewModel> positions,
            AccountProfileViewModel account)
        {
            this.pushNotificationTokenChangedMessageHandler = pushNotificationTokenChangedMessageHandler;
            // The activity, trade and positions tabs take the execution account's services, so they
            // show once one is linked (unlinked, the profile offers to link one).
            Pages = string.IsNullOrEmpty(settingsService.GetExecutionVendor())
                ? new List<INavigationAware> { discover, account }
                : new List<INavigationAware> { discover, activity(), trade(), positions(), account };
        }

        public List<INavigationAware> Pages { get; }

        public INavigationAware CurrentPage
        {
            get => currentPage;
            set => SetProperty(ref currentPage, value);
        }

        /// <summary>
        /// The user is signed in: the device's push token can now be registered with the profile.
        /// </summary>
        public void Init()
        {
            pushNotificationTokenChangedMessageHandler.Init();
        }
    }
}
