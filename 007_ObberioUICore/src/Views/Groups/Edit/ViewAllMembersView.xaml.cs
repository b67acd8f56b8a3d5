/*
 * Code-behind for a Xamarin.Forms view built on BaseView, with its XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Groups.Edit
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewAllMembersView : BaseView
    {
        public ViewAllMembersView()
        {
            // Builds the elements declared in XAML; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
