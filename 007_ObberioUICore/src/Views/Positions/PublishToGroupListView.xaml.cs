using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Positions
{
    /// <summary>
    /// The page of PublishToGroupListViewModel (a trade card's "publish to group").
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PublishToGroupListView : BaseView
    {
        public PublishToGroupListView()
        {
            InitializeComponent();
        }
    }
}
