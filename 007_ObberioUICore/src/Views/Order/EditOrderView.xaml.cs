/*
 * Code-behind for the order-editing page, derived from BaseView.
 */
using Obberio.UI.Core.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Order
{
    public partial class EditOrderView : BaseView
    {
        public EditOrderView()
        {
            // Loads the XAML markup; named controls stay null until this runs.
            InitializeComponent();
        }
    }
}
