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

        /// <summary>
        /// The runtime load that InitializeComponent takes when a XAML provider supplies this view.
        /// </summary>
        private void __InitComponentRuntime() => this.LoadFromXaml(typeof(ProfileHeaderTemplate));
    }
}
