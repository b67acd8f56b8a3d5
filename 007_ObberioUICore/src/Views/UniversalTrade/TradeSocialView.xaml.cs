/*
 * Code-behind for a Xamarin.Forms Grid whose layout comes from its XAML markup.
 */
namespace Obberio.UI.Core.Views.UniversalTrade
{
    using Xamarin.Forms;

    public partial class TradeSocialView : Grid
    {
        public TradeSocialView()
        {
            // Builds the XAML-defined children; they are unavailable until this runs.
            InitializeComponent();
        }
    }
}
