/*
 * A Grid whose child elements come from its compiled XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Trade.List {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MarketListItemView : Grid {

        public MarketListItemView(){
            // Loads the elements declared in XAML; without this call the grid stays empty.
            InitializeComponent();
        }
    }
}
