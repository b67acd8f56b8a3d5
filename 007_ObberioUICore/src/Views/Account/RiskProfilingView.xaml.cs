/*
 * Code-behind for a Xamarin.Forms page whose layout comes from its paired XAML.
 */
using Obberio.UI.Core.Resx;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Account
{
    public partial class RiskProfilingView : BaseView
    {
        public RiskProfilingView()
        {
            // Builds the XAML-declared controls; without this call the page stays empty.
            InitializeComponent();
        }
    }
}
