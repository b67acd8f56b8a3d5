/*
 * Builds the XAML-defined page and forwards the list's near-end event to the view model's
 * load-more command.
 */
using System;

using Microsoft.Maui.Controls;

using Obberio.UI.Resources.Localization;

using Syncfusion.Maui.ListView;

namespace Obberio.UI.Views.Activity.Copier;

public partial class CopierActivityListView : BaseView
{
    public CopierActivityListView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Does nothing unless BindingContext is a CopierActivityListViewModel; the command runs with a
    /// null parameter.
    /// </summary>
    private void FeedList_RemainingItemsThresholdReached(object sender, EventArgs e)
    {
        (BindingContext as CopierActivityListViewModel)?.LoadMoreCommand.Execute(null);
    }
}
