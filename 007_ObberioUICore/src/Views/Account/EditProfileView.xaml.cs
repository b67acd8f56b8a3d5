/*
 * Code-behind for a page whose XAML is compiled at build time.
 */
namespace Obberio.UI.Core.Views.Account
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditProfileView : BaseBottomButtonView
    {
        public EditProfileView()
        {
            // Builds the elements declared in the XAML, so named controls are usable afterwards.
            InitializeComponent();
        }
    }
}
