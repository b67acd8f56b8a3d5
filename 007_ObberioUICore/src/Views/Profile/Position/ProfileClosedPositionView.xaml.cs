/*
 * Code-behind for a view whose XAML is compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Profile.Position
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfileClosedPositionView : BaseView
    {
        public ProfileClosedPositionView()
        {
            // Builds the XAML element tree; named elements are unset until this runs.
            InitializeComponent();
        }
    }
}
