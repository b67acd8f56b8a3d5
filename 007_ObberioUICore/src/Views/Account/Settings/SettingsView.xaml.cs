/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Account.Settings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsView : ContentPage
    {
        public SettingsView()
        {
            // Builds the XAML layout; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
