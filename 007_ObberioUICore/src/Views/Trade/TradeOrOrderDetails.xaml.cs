/*
 * Code-behind for a content view whose layout comes from its compiled XAML markup.
 */
using Obberio.UI.Core.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Trade
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TradeOrOrderDetails : ContentView
    {
        public TradeOrOrderDetails()
        {
            // Builds the child elements declared in the paired XAML file.
            InitializeComponent();
        }
    }
}
