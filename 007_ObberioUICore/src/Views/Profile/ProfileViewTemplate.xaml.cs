/*
 * Code-behind for a StackLayout template whose layout comes from its paired XAML, compiled at
 * build time.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Profile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfileViewTemplate : StackLayout
    {
        public ProfileViewTemplate()
        {
            // Creates the children declared in the XAML; without this call the layout stays empty.
            InitializeComponent();
        }
    }
}
