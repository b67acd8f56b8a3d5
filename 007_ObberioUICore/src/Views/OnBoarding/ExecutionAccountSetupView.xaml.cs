/*
 * Code-behind for an onboarding page built on BaseBottomButtonView; its constructor only loads the
 * page's XAML layout.
 */
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Resx;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.OnBoarding
{
    public partial class ExecutionAccountSetupView : BaseBottomButtonView
    {
        public ExecutionAccountSetupView()
        {
            // Builds the controls declared in the paired XAML; they are unset before this call.
            InitializeComponent();
        }
    }
}
