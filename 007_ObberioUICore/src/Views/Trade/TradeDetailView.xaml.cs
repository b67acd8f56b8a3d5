/*
 * Code-behind for a BaseView subclass whose layout is declared in the linked XAML file.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Trade
{
    [XamlFilePath("Views/Trade/TradeDetailView.xaml")]
    public partial class TradeDetailView : BaseView
    {
        public TradeDetailView()
        {
            // Loads the XAML-declared controls; without this call the view shows none of its
            // markup.
            InitializeComponent();

        }
    }
}
