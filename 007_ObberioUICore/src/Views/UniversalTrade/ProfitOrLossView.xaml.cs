/*
 * Code-behind for a StackLayout view whose content comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.UniversalTrade
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfitOrLossView : StackLayout
    {
        public ProfitOrLossView()
        {
            // Builds the XAML-declared children; without this call the layout stays empty.
            InitializeComponent();
        }
    }
}
