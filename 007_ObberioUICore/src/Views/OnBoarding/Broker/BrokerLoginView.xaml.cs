/*
 * Code-behind whose constructor only loads the view's XAML-defined layout through
 * InitializeComponent.
 */
using Obberio.UI.Core.Resx;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.OnBoarding.Broker
{
    public partial class BrokerLoginView
    {
        public BrokerLoginView()
        {
            InitializeComponent();
        }
    }
}
