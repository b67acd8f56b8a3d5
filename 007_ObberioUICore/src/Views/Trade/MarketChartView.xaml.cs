/*
 * Hosts a Syncfusion chart in a Grid and handles two chart events: user scrolling, and creation of
 * date-time axis labels, which are reformatted in local time to suit the axis interval.
 */
using Obberio.UI.Core.Views.Trade;
using Syncfusion.SfChart.XForms;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;

namespace Obberio.UI.Core.Views.Trade
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MarketChartView : Grid
    {
        public MarketChartView()
        {
            InitializeComponent();
        }

        void SfChart_Scroll(object sender, ChartScrollEventArgs e)
        {
            // Setting the delta to NaN clears the auto-scrolling window, so the axis keeps the
            // range the user scrolled to.
            Chart.PrimaryAxis.AutoScrollingDelta = double.NaN;
        }

        void DateTimeCategoryAxis_LabelCreated(object sender, ChartAxisLabelEventArgs e)
        {
            // The label text is parsed with the current culture, so text that is not a date throws
            // here.
            DateTime utcTime = DateTime.Parse(e.LabelContent);
            utcTime = utcTime.ToUniversalTime();
            DateTime localTime = utcTime.ToLocalTime();

            // Finer intervals show more time detail: Minutes gives e.g. 14:05 and Days gives 03
            // Jan.
            switch (this.CategoryAxis.IntervalType)
            {
                case DateTimeIntervalType.Seconds:
                    e.LabelContent = e.LabelContent = localTime.ToString("HH:mm:ss");
                    break;
                case DateTimeIntervalType.Minutes:
                    e.LabelContent = e.LabelContent = localTime.ToString("HH:mm");
                    break;
                case DateTimeIntervalType.Hours:
                    e.LabelContent = e.LabelContent = localTime.ToString("dd MMM HH:mm");
                    break;
                case DateTimeIntervalType.Days:
                    e.LabelContent = e.LabelContent = localTime.ToString("dd MMM");
                    break;
                // Any other interval type uses the culture's full default date and time format.
                default:
                    e.LabelContent = e.LabelContent = localTime.ToString();
                    break;
            }
        }
    }
}
