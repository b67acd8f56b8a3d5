/*
 * Code-behind for a XAML view based on BaseView; its constructor only builds the markup-defined
 * controls.
 */
using CommunityToolkit.Maui.Views;
using Obberio.UI.Models;
using Obberio.UI.Resources.Localization;
using Obberio.UI.ValueConverters;

namespace Obberio.UI.Views.Positions;

public partial class MissedView : BaseView
{
    public MissedView()
    {
        InitializeComponent();
    }
}
