/*
 * Code-behind for a BaseView whose XAML is compiled at build time; the constructor only loads its
 * components.
 */
namespace Obberio.UI.Views.Profile;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class AutoCopyPendingView : BaseView
{
    public AutoCopyPendingView()
    {
        InitializeComponent();
    }
}
