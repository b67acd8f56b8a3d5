/*
 * Code-behind for a StackLayout whose XAML markup is compiled at build time.
 */
using Obberio.UI.Core.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Profile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AutoCopyDetailsView : StackLayout
    {
        public AutoCopyDetailsView()
        {
            // Builds the children declared in XAML; without it the layout stays empty.
            InitializeComponent();
            
        }
    }
}
