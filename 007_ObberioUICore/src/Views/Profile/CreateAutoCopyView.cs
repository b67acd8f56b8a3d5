/*
 * Declares a view based on BaseBottomButtonView, with its XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Profile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreateAutoCopyView : BaseBottomButtonView
    {
        public CreateAutoCopyView()
        {
            // Builds the controls declared in markup, so they exist before anything uses them.
            InitializeComponent();
        }
    }
}
