/*
 * Code-behind for a XAML view derived from BaseView, with its markup compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Terms
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ObberioTermsView : BaseView
    {
        public ObberioTermsView ()
        {
            // Builds the elements declared in XAML, so named elements stay null until this runs.
            InitializeComponent ();
        }
    }
}
