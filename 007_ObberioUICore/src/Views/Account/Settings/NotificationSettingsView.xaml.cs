/*
 * Code-behind for a XAML view derived from BaseBottomButtonView, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Account.Settings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotificationSettingsView : BaseBottomButtonView
    {
        public NotificationSettingsView()
        {
            // Builds the controls declared in the XAML; without this call the view shows nothing.
            InitializeComponent();
        }
    }
}
