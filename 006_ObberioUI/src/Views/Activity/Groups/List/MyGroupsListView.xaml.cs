/*
 * Code-behind for a view derived from BaseView whose constructor only loads its XAML markup.
 */
using Obberio.UI.Resources.Localization;
using MvvmHelpers;

namespace Obberio.UI.Views.Activity.Groups.List;
public partial class MyGroupsListView : BaseView
{
    public MyGroupsListView()
    {
        InitializeComponent();
    }
}
