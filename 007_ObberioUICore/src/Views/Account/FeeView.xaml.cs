/*
 * Code-behind that loads a compiled XAML layout into a BaseBottomButtonView subclass.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FeeView : BaseBottomButtonView
    {
        public FeeView()
        {
            InitializeComponent();
        }
    }
}
