/*
 * Code-behind for a XAML view that derives from BaseView.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Account
{
    public partial class AccountProfileView : BaseView
    {
        public AccountProfileView()
        {
            // Builds the elements declared in the paired XAML markup.
            this.InitializeComponent();
        }
    }
}
