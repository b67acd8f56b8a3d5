using Obberio.UI.Core.Views;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.PageViewsAndPageViewModels.GroupsSubPageViews
{
    /// <summary>
    /// The group's leaderboard page for <see cref="TraderTablePageViewModel"/>.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TraderTablePageView : BaseView
    {
        public TraderTablePageView()
        {
            InitializeComponent();
        }
    }
}
