/*
 * Code-behind for the positions page: its XAML is compiled at build time and loaded by
 * InitializeComponent.
 */
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Positions
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PositionsView
    {
        public PositionsView()
        {
            InitializeComponent();
        }
    }
}
