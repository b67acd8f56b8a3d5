/*
 * Xamarin.Forms page whose constructor only builds the layout declared in its XAML.
 */
using Obberio.UI.Core.Views.OnBoarding;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views
{
    public partial class WelcomeView : ContentPage
    {
        public WelcomeView() => InitializeComponent();
    }
}
