/*
 * Code-behind for a XAML view derived from BaseBottomButtonView, its markup compiled at build
 * time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Account.Payment
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CardDetailsView : BaseBottomButtonView
    {
        public CardDetailsView()
        {
            // Builds the controls declared in the paired XAML, so it must run before they're used.
            InitializeComponent();
        }
    }
}
