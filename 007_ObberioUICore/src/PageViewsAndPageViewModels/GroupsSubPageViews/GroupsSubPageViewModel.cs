namespace Obberio.UI.Core.PageViewsAndPageViewModels.GroupsSubPageViews
{
    /// <summary>The group information page the group chat opens for its group.</summary>
    public class GroupsSubPageViewModel : Views.BaseViewModel
    {
        public string GroupId { get; private set; }

        public void Init(string groupId)
        {
            GroupId = groupId;
        }
    }
}
