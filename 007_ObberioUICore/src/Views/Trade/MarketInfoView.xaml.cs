/*
 * Code-behind for a view whose XAML markup is compiled at build time and loaded when constructed.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Obberio.UI.Core.ValueConverters;

namespace Obberio.UI.Core.Views.Trade
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MarketInfoView : BaseView
    {
        public MarketInfoView()
        {
            // Builds the view's elements from its XAML; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
