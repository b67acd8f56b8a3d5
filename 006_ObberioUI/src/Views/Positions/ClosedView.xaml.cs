/*
 * Code-behind for a XAML page deriving from BaseView, with no logic beyond building its markup.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Controls;

namespace Obberio.UI.Views.Positions;

[SuppressMessage("Style", "SA1649:File name should match first type name", Justification = "Needed for XAML parsing")]
public partial class ClosedView : BaseView
{
    public ClosedView()
    {
        // Builds the controls declared in the paired XAML; without it the view stays empty.
        InitializeComponent();
    }
}
