using System.Collections.Generic;

namespace Obberio.UI.Core.Views
{
    /// <summary>
    /// The main page after sign-in: one tab per area, in the order discover, activity, trade,
    /// positions, account. A tab is listed once its screen is in the build.
    /// </summary>
    public class MainViewModel : BaseViewModel, ITabbedViewModel
    {
        private INavigationAware currentPage;

        public MainViewModel()
        {
            Pages = new List<INavigationAware>();
        }

        public List<INavigationAware> Pages { get; }

        public INavigationAware CurrentPage
        {
            get => currentPage;
            set => SetProperty(ref currentPage, value);
        }
    }
}
