/*
 * Hosts two child view models as the pages of a tabbed screen: the feed list and the groups list,
 * both injected through the constructor. The page list is built once, on the first
 * OnViewAppearing, and published through Pages in a single assignment so bindings see one change.
 * CurrentPage tracks the selected page and is set from outside.
 */
using System.Collections.Generic;
using Obberio.UI.Core.Views.Activity.Feed;
using Obberio.UI.Core.Views.Activity.Groups.List;

namespace Obberio.UI.Core.Views.Activity
{
    public class ActivityViewModel : BaseViewModel, ITabbedViewModel
    {
        #region Properties

        INavigationAware currentPage;

        public INavigationAware CurrentPage
        {
            get => currentPage;
            set
            {
                if (Equals(currentPage, value))
                    return;

                currentPage = value;
                OnPropertyChanged();
            }
        }

        List<INavigationAware> pages;

        public List<INavigationAware> Pages
        {
            get => pages;
            private set
            {
                if (Equals(Pages, value))
                    return;

                pages = value;
                OnPropertyChanged();
            }
        }


        #endregion

        #region Fields

        readonly FeedListViewModel feedListViewModel;
        readonly MyGroupsListViewModel myGroupsListViewModel;

        #endregion

        #region Ctor
        public ActivityViewModel(FeedListViewModel feedListViewModel, MyGroupsListViewModel myGroupsListViewModel)
        {
            this.feedListViewModel = feedListViewModel;
            this.myGroupsListViewModel = myGroupsListViewModel;
        }

        #endregion

        #region Methods
        
        /// <summary>
        /// Pages stays null until the first appearance. Later appearances return early, so the same
        /// list instance and the same child view models are kept for the life of this view model.
        /// </summary>
        public override void OnViewAppearing()
        {
            if (Pages != null)
                return;

            var pages = new List<INavigationAware>
            {
                feedListViewModel,
                myGroupsListViewModel
            };

            Pages = pages;
        }

        #endregion
    }
}
