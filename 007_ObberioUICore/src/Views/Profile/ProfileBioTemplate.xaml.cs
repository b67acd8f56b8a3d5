/*
 * Code-behind for a FlexLayout view whose child elements are declared in XAML.
 */
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Profile
{
    public partial class ProfileBioTemplate : FlexLayout
    {
        public ProfileBioTemplate()
        {
            InitializeComponent();
        }
    }
}
