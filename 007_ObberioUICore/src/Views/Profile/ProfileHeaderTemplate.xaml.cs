using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Profile
{
    public partial class ProfileHeaderTemplate : Grid
    {
        public ProfileHeaderTemplate()
        {
            // Loads the grid's rows, name labels and clipped logo from XAML.
            InitializeComponent();
        }
    }
}
