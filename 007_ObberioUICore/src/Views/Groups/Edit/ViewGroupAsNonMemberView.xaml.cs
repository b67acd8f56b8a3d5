using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Groups.Edit
{
    /// <summary>
    /// The page of ViewGroupAsNonMemberViewModel (a group the user is not a member of).
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewGroupAsNonMemberView : BaseView
    {
        public ViewGroupAsNonMemberView()
        {
            InitializeComponent();
        }
    }
}
