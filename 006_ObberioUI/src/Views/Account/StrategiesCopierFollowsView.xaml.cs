/*
 * Code-behind for a list view that passes each list item's appearing and disappearing events to
 * that item's own view model, calling OnViewAppearing or OnViewDisappearing on it.
 */
using Microsoft.Maui.Controls;
using Obberio.UI.ValueConverters;

namespace Obberio.UI.Views.Account;

public partial class StrategiesCopierFollowsView : BaseView
{
    public StrategiesCopierFollowsView()
    {
        InitializeComponent();
    }

    private void Handle_ItemAppearing(object sender, Microsoft.Maui.Controls.ItemVisibilityEventArgs e)
    {
        // Items that are not BaseViewModel instances are skipped without error.
        if (e.Item is BaseViewModel itemViewModel)
        {
            itemViewModel.OnViewAppearing();
        }
    }

    private void Handle_ItemDisappearing(object sender, Microsoft.Maui.Controls.ItemVisibilityEventArgs e)
    {
        if (e.Item is BaseViewModel itemViewModel)
        {
            itemViewModel.OnViewDisappearing();
        }
    }
}
