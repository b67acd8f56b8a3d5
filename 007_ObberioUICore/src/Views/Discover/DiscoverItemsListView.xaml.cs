using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Discover
{
    /// <summary>
    /// The page of DiscoverItemsListViewModel (a discover section's "see all").
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DiscoverItemsListView : BaseView
    {
        public DiscoverItemsListView()
        {
            InitializeComponent();
        }
    }
}
