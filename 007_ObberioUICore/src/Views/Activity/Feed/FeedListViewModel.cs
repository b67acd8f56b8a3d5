namespace Obberio.UI.Core.Views.Activity.Feed
{
    /// <summary>
    /// The activity feed list. The profile position lists queue their rows' visibility changes
    /// as its ItemVisibilityUpdate.
    /// </summary>
    public class FeedListViewModel : BaseViewModel
    {
        public class ItemVisibilityUpdate
        {
            public bool IsVisible { get; set; }
            public BaseViewModel FeedViewModel { get; set; }
        }
    }
}
