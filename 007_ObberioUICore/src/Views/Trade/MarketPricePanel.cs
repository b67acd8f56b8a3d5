/*
 * A Xamarin.Forms Grid whose layout is built from its markup at construction.
 */
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Trade
{
    public partial class MarketPricePanel : Grid
    {
        public MarketPricePanel()
        {
            // Must run before the panel's child views are used.
            InitializeComponent();
        }
    }
}
