/*
 * Code-behind for a view with compiled XAML; its constructor only loads the markup.
 */
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Profile.Position
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfileOpenPositionView : BaseView
    {
        public ProfileOpenPositionView()
        {
            // Builds the controls declared in the paired XAML; named elements stay null until
            // then.
            InitializeComponent();
        }
    }
}
