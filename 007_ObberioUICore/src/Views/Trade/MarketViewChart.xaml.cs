/*
 * Grid view hosting a chart from its compiled XAML; scrolling the chart switches off the primary
 * axis's automatic scroll window.
 */
using Obberio.UI.Core.Resx;
using Syncfusion.SfChart.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Trade
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MarketViewChart : Xamarin.Forms.Grid
    {
        public MarketViewChart()
        {
            InitializeComponent();
        }

        void SfChart_Scroll(object sender, ChartScrollEventArgs e)
        {
            // NaN disables AutoScrollingDelta, so the axis keeps the range the user scrolled to.
            Chart.PrimaryAxis.AutoScrollingDelta = double.NaN;
        }
    }
}
