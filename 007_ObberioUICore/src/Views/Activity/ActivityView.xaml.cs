/*
 * Code-behind for a compiled XAML page built on SegmentedPage, whose constructor loads its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Obberio.UI.Core.Resx;

namespace Obberio.UI.Core.Views.Activity
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ActivityView : Controls.SegmentedPage
    {
        public ActivityView()
        {
            // Builds the XAML-declared elements, so it must run before any named element is used.
            InitializeComponent();
        }
    }
}
