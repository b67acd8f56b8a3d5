
/*
 * Compiles its XAML and passes list item appear and disappear events on to items that are
 * BaseViewModel instances.
 */
namespace Obberio.UI.Views.Account;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class CopiersFollowingStrategyView : BaseView
{
    public CopiersFollowingStrategyView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Items of any other type become null through the as-cast, so the call is skipped and nothing
    /// throws.
    /// </summary>
    void Handle_ItemAppearing(object sender, ItemVisibilityEventArgs e)
    {
        (e.Item as BaseViewModel)?.OnViewAppearing();
    }

    void Handle_ItemDisappearing(object sender, ItemVisibilityEventArgs e)
    {
        (e.Item as BaseViewModel)?.OnViewDisappearing();
    }
}
