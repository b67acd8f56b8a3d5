/*
 * Code-behind for a StackLayout whose content is declared in XAML.
 */
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Profile
{
    public partial class ProfileStatsViewTemplate : StackLayout
    {
        public ProfileStatsViewTemplate()
        {
            // Generated from the XAML; builds the declared child views and bindings.
            InitializeComponent();
        }
    }
}
