/*
 * Xamarin.Forms page whose content is built solely from its XAML.
 */
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.OnBoarding
{
    public partial class TermsAndConditionView : ContentPage
    {
        public TermsAndConditionView()
        {
            InitializeComponent();
        }
    }
}
