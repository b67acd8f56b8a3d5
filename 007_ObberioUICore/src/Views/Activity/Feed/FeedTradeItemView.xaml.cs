/*
 * Code-behind for a Grid-based view whose layout is defined in XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Activity.Feed
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FeedTradeItemView : Grid
    {
        public FeedTradeItemView()
        {
            // Builds the child elements declared in the XAML; without this call the grid stays
            // empty.
            InitializeComponent();
        }
    }
}
