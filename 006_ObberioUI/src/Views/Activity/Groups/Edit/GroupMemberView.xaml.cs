/*
 * Grid-based view whose constructor only builds the layout declared in its XAML.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Syncfusion.Maui.Core;

namespace Obberio.UI.Views.Activity.Groups.Edit;

public partial class GroupMemberView : Grid
{
    public GroupMemberView()
    {
        // Without this call the children declared in XAML are never created.
        InitializeComponent();
    }
}
