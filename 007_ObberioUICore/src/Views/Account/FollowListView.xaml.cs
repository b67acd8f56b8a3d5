using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Account
{
    /// <summary>
    /// The page of FollowListViewModel (a profile's followers or following).
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FollowListView : BaseView
    {
        public FollowListView()
        {
            InitializeComponent();
        }
    }
}
