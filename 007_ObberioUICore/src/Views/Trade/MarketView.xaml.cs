using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Trade
{
    /// <summary>
    /// The page of MarketViewModel (a market from the market lists or a trade card).
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MarketView : BaseView
    {
        public MarketView()
        {
            InitializeComponent();
        }
    }
}
