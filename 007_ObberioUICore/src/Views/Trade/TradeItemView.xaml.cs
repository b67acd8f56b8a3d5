/*
 * Grid-based view whose content is built from its paired XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Trade
{
    public partial class TradeItemView : Grid
    {
        public TradeItemView()
        {
            // Builds the XAML-declared children; before this call the grid is empty.
            InitializeComponent();
        }
    }
}
