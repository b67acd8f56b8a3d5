namespace Obberio.UI.Core.PageViewsAndPageViewModels.GroupsSubPageViews
{
    /// <summary>The group leaderboard (trader table) page the group chat opens for its group.</summary>
    public class TraderTablePageViewModel : Views.BaseViewModel
    {
        public string GroupId { get; private set; }

        public void Init(string groupId)
        {
            GroupId = groupId;
        }
    }
}
