/*
 * Code-behind for a XAML view built on BaseBottomButtonView, loading its markup on construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.OnBoarding.Broker
{
    public partial class BrokerView : BaseBottomButtonView
    {
        public BrokerView()
        {
            // Builds the controls declared in the paired XAML; named elements stay null until this
            // runs.
            InitializeComponent();
        }
    }
}
