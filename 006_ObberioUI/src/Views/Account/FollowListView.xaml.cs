namespace Obberio.UI.Views.Account;

/// <summary>A user's following or followers list, opened from the profile header (007's FollowListViewModel).</summary>
public partial class FollowListView : BaseView
{
    public FollowListView()
    {
        InitializeComponent();
    }
}
