/*
 * Xamarin.Forms view whose content comes entirely from its XAML markup.
 */
using Obberio.UI.Core.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Positions
{
    public partial class PendingView : BaseView
    {
        public PendingView()
        {
            // Loads the controls declared in the paired XAML file.
            InitializeComponent();
        }
    }
}
