/*
 * Code-behind for a XAML view built on BaseBottomButtonView; the constructor only loads the
 * compiled markup.
 */
using Obberio.UI.Core.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CopierMaxDrawdownView : BaseBottomButtonView
    {
        public CopierMaxDrawdownView()
        {
            InitializeComponent();
        }
    }
}
