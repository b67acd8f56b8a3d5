/*
 * Code-behind for a XAML view deriving from BaseBottomButtonView.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Profile
{
    public partial class UpdateAutoCopyView : BaseBottomButtonView
    {
        public UpdateAutoCopyView()
        {
            // Builds the controls declared in the paired XAML markup.
            InitializeComponent();
        }
    }
}
