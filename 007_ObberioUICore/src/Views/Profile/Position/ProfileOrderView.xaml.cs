/*
 * Code-behind for a view that derives from BaseView and, when constructed, only loads its layout
 * from XAML.
 */
using Obberio.UI.Core.Behaviors;
using Obberio.UI.Core.Views.Activity.Feed;
using Obberio.UI.Core.Views.Errors;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Profile.Position
{
    public partial class ProfileOrderView : BaseView
    {
        public ProfileOrderView()
        {
            // Builds the controls declared in the paired XAML file; without this call the view
            // shows nothing.
            InitializeComponent();
        }
    }
}
