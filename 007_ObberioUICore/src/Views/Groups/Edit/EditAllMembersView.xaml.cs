using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Groups.Edit
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditAllMembersView : BaseView
    {
        public EditAllMembersView()
        {
            // Builds the compiled XAML layout, which binds to GroupName and Members.
            InitializeComponent();
        }
    }
}
