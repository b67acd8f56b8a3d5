/*
 * Code-behind for a BaseView-derived XAML view; its constructor only loads the markup.
 */
namespace Obberio.UI.Views.Activity.Groups.Edit;

public partial class ViewAllMembersView : BaseView
{
    public ViewAllMembersView()
    {
        InitializeComponent();
    }
}
