/*
 * Code-behind for a Xamarin.Forms content view whose layout comes from XAML compiled at build
 * time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Activity.Groups.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GroupFilterTemplate : ContentView
    {
        public GroupFilterTemplate()
        {
            // Builds the XAML-defined children; they don't exist before this call.
            InitializeComponent();
        }
    }
}
