/*
 * Code-behind for a BaseView page whose layout comes from XAML compiled at build time.
 */
using Obberio.UI.Core.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Trade
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditTradeView : BaseView
    {
        public EditTradeView()
        {
            // Creates the XAML-declared controls; named elements stay null until this call runs.
            InitializeComponent();
        }
    }
}
