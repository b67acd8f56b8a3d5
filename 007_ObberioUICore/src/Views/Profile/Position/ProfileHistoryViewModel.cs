/*
 * Shows one user's trading history as tabs. Init passes the same user id to the three injected
 * child view models (open positions, orders, closed positions) and then publishes them as Pages,
 * in that order. CurrentPage holds the selected tab, but nothing here sets it.
 */
using System.Collections.Generic;
namespace Obberio.UI.Core.Views.Profile.Position
{
    public class ProfileHistoryViewModel : BaseViewModel, ITabbedViewModel
    {
        #region Private Variables
        /// <summary>
        /// Stays null until Init runs.
        /// </summary>
        List<INavigationAware> _pages;
        INavigationAware _currentPage;
        #endregion

        #region Private Services
        private ProfileClosedPositionViewModel profileClosedPositionViewModel;
        private ProfileOpenPositionViewModel profileOpenPositionViewModel;
        private ProfileOrderViewModel profileOrderViewModel;
        #endregion

        #region Constructor
        public ProfileHistoryViewModel(ProfileClosedPositionViewModel profileClosedPositionViewModel, ProfileOpenPositionViewModel profileOpenPositionViewModel, ProfileOrderViewModel profileOrderViewModel)
        {
            this.profileClosedPositionViewModel = profileClosedPositionViewModel;
            this.profileOpenPositionViewModel = profileOpenPositionViewModel;
            this.profileOrderViewModel = profileOrderViewModel;
        }
        #endregion

        #region Public Properties
        public List<INavigationAware> Pages
        {
            get => _pages;
            set => SetProperty(ref _pages, value);
        }

        public INavigationAware CurrentPage
        {
            get => _currentPage;
            set => SetProperty(ref _currentPage, value);
        }
        #endregion

        #region Public Method
        /// <summary>
        /// Each child is initialized before Pages is assigned, so bound views only see children
        /// that are ready. Calling Init again re-initializes the same instances and swaps in a new
        /// list.
        /// </summary>
        public void Init(string userId)
        {
            profileOpenPositionViewModel.Init(userId);
            profileOrderViewModel.Init(userId);
            profileClosedPositionViewModel.Init(userId);

            // The order of this list is the tab order.
            Pages = new List<INavigationAware>()
            {
                profileOpenPositionViewModel,
                profileOrderViewModel,
                profileClosedPositionViewModel,
            };
        }
        #endregion
    }
}
