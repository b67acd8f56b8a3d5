/*
 * Code-behind for a Grid whose contents are declared in XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Activity.Feed
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FeedItemView : Grid
    {
        public FeedItemView()
        {
            // Loads the XAML-declared children; without this call the grid stays empty.
            InitializeComponent();
        }
    }
}
