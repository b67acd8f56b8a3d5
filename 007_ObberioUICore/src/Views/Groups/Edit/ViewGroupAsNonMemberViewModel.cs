namespace Obberio.UI.Core.Views.Groups.Edit
{
    /// <summary>
    /// A group as someone who is not a member sees it (opened from the group lists, the discover
    /// results and a public group link).
    /// </summary>
    public class ViewGroupAsNonMemberViewModel : BaseViewModel
    {
        public string GroupId { get; private set; }

        public void Init(NavObj nav)
        {
            GroupId = nav.GroupId;
        }

        public class NavObj
        {
            public string GroupId { get; set; }
        }
    }
}
