/*
 * Code-behind for an onboarding page whose behavior comes from ChooseTradingAccountTemplate.
 */
namespace Obberio.UI.Core.Views.OnBoarding
{
    using Obberio.UI.Core.Views.Templates;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    public partial class ChooseTradingAccountView : ChooseTradingAccountTemplate
    {
        public ChooseTradingAccountView()
        {
            // Loads the controls declared in the paired XAML markup into this page.
            this.InitializeComponent();
        }
    }
}
