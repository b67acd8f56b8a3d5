/*
 * A Grid whose content is declared in XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Trade
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TradeCardView : Grid
    {
        public TradeCardView()
        {
            // Builds the children declared in XAML.
            InitializeComponent();
        }
    }
}
