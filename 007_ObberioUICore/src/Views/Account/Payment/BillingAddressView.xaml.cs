/*
 * Code-behind for a XAML-compiled view derived from BaseBottomButtonView, hidden from design-time
 * tools.
 */
using System.ComponentModel;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Account.Payment
{
    [XamlCompilation(XamlCompilationOptions.Compile), DesignTimeVisible(false)]
    public partial class BillingAddressView : BaseBottomButtonView
    {
        public BillingAddressView()
        {
            // Builds the controls declared in the XAML; without this call the view stays empty.
            InitializeComponent();
        }
    }
}
