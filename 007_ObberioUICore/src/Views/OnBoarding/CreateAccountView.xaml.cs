/*
 * Code-behind whose constructor builds the view's controls from its XAML markup.
 */
using Xamarin.Forms;
using Obberio.UI.Core.Extensions;

namespace Obberio.UI.Core.Views.OnBoarding
{
    public partial class CreateAccountView : BaseBottomButtonView
    {
        public CreateAccountView()
        {
            // Named XAML elements stay null until this generated call runs.
            InitializeComponent();
        }
    }
}
