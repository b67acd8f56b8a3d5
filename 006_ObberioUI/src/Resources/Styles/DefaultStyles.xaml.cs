/*
 * Code-behind for a MAUI resource dictionary filled from its paired XAML.
 */
using Microsoft.Maui.Controls;
namespace Obberio.UI.Resources.Styles;

public partial class DefaultStyles : ResourceDictionary
{
    public DefaultStyles()
    {
        // Loads the XAML-declared entries; without this call the dictionary stays empty.
        InitializeComponent();
    }
}
