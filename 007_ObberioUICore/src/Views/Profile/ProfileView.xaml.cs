/*
 * View code-behind whose layout comes from its paired XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Profile
{
    public partial class ProfileView : BaseView
    {
        public ProfileView() {

            // Named XAML elements stay null until this runs.
            InitializeComponent();
        }
    }
}
