/*
 * Code-behind for a Xamarin.Forms view whose layout is declared in XAML.
 */
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Trade
{
    public partial class TradeCloseView : BaseView
    {
        public TradeCloseView()
        {
            // Loads the XAML layout; controls stay unset until this runs.
            InitializeComponent();
        }
    }
}
