using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Groups.Edit
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewGroupAsMemberView : BaseBottomButtonView
    {
        public ViewGroupAsMemberView()
        {
            // Builds the layout declared in the XAML (ViewGroupAsMemberView.xaml).
            InitializeComponent();
        }
    }
}
