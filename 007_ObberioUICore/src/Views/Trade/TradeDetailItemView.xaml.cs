/*
 * Code-behind for a Grid whose layout comes from XAML compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Trade
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TradeDetailItemView : Xamarin.Forms.Grid
    {
        public TradeDetailItemView()
        {
            // Creates the XAML-declared children, so it must run before any of them are used.
            InitializeComponent();

        }
    }
}
