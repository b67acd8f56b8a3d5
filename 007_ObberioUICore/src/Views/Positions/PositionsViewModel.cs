/*
 * Presents the open, pending and closed position view models as the pages of a tabbed view and
 * tracks the selected one. The constructor only stores the three injected view models. Pages stays
 * null until Init builds the list in that fixed order.
 */
using System.Collections.Generic;

namespace Obberio.UI.Core.Views.Positions
{
    public class PositionsViewModel : BaseViewModel, ITabbedViewModel
    {
        private List<INavigationAware> pages;
        private INavigationAware currentPage;
        private OpenViewModel openPositionsViewModel;
        private PendingViewModel orderPositionsViewModel;
        private ClosedViewModel closedPositionsViewModel;

        public List<INavigationAware> Pages
        {
            get => pages;
            private set
            {
                if (Equals(Pages, value))
                    return;
                pages = value;
                OnPropertyChanged(nameof(Pages));
            }
        }

        public INavigationAware CurrentPage
        {
            get => currentPage;
            set
            {
                // Selecting the page that is already current raises no change notification.
                if (Equals(currentPage, value))
                    return;

                currentPage = value;
                OnPropertyChanged(nameof(CurrentPage));
            }
        }

        public PositionsViewModel(OpenViewModel openPositionsViewModel, PendingViewModel orderPositionsViewModel, ClosedViewModel closedPositionsViewModel)
        {
            this.openPositionsViewModel = openPositionsViewModel;
            this.orderPositionsViewModel = orderPositionsViewModel;
            this.closedPositionsViewModel = closedPositionsViewModel;
        }

        public void Init()
        {
            // Each call builds a new list. Because the setter compares references, Pages always
            // changes and notifies bindings, even when the contents are the same.
            var pis = new List<INavigationAware>() { openPositionsViewModel, orderPositionsViewModel, closedPositionsViewModel };
            Pages = pis;
        }
    }
}
