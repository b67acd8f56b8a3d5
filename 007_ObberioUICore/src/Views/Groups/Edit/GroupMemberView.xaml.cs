/*
 * Code-behind for a Grid view whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Obberio.UI.Core.Resx;

namespace Obberio.UI.Core.Views.Groups.Edit
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GroupMemberView: Grid
    {
        public GroupMemberView()
        {
            // Builds the XAML-defined children; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
