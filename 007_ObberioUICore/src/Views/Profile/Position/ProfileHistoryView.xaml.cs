/*
 * Code-behind for a compiled-XAML page deriving from SegmentedPage; construction only loads its
 * markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Profile.Position
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfileHistoryView : Controls.SegmentedPage
    {
        public ProfileHistoryView()
        {
            // Builds the XAML-declared content, so named elements are usable only after this call.
            InitializeComponent();
        }
    }
}
