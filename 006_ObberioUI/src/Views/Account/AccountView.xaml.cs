using MauiXaml = Microsoft.Maui.Controls.Xaml;

namespace Obberio.UI.Views.Account
{
    [MauiXaml::XamlFilePath("Views/Account/AccountView.xaml")]
    public partial class AccountView : BaseView
    {
        /// <summary>
        /// Layout comes from AccountView.xaml, tied in by the XamlFilePath attribute.
        /// </summary>
        public AccountView()
        {
            // Builds the markup layout; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
