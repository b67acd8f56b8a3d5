/*
 * Grid code-behind whose content comes from its paired XAML.
 */
using Microsoft.Maui.Controls;
using Obberio.UI.Views.UniversalTrade;

namespace Obberio.UI.Views.UniversalTrade;

public partial class TradeItemView : Grid
{
    public TradeItemView()
    {
        // Loads the XAML-defined children before any are accessed.
        InitializeComponent();
    }
}
