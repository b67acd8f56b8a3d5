/*
 * Grid-based panel whose layout comes from build-compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Trade
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PricePanel : Grid
    {   
        public PricePanel()
        {
            // Creates the children declared in the XAML.
            InitializeComponent();
        }
    }
}
