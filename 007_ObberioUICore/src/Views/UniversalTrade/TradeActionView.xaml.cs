/*
 * A Grid view whose contents are declared in its paired XAML markup.
 */
using Xamarin.Forms;
using Obberio.UI.Core.Resx;

namespace Obberio.UI.Core.Views.UniversalTrade
{
    public partial class TradeActionView : Grid
    {
        public TradeActionView()
        {
            // Builds the XAML-declared children; without this call the grid stays empty.
            InitializeComponent();
        }
    }
}
