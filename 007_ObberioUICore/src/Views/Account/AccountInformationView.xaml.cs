/*
 * Code-behind view deriving from BaseView, whose paired XAML layout is compiled at build time.
 */
using Obberio.UI.Core.Controls;
using Obberio.UI.Core.Resx;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountInformationView : BaseView
    {
        public AccountInformationView()
        {
            // Builds the controls declared in XAML; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
