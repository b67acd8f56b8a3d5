/*
 * Code-behind for a XAML-defined view that derives from BaseBottomButtonView and adds no logic of
 * its own.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Activity.Groups.Edit
{
    [XamlFilePathAttribute("Views/Activity/Groups/Edit/CreateGroupView.xaml")]
    public partial class CreateGroupView : BaseBottomButtonView
    {
        public CreateGroupView()
        {
            // Loads the XAML markup and builds its controls; without this call the view renders
            // empty.
            InitializeComponent();
        }
    }
}
