/*
 * Code-behind for a Grid whose layout is declared in XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectableTradingAccountView : Grid
    {
        public SelectableTradingAccountView()
        {
            // Builds the XAML-declared children; without this call the grid stays empty.
            InitializeComponent();
        }
    }
}
