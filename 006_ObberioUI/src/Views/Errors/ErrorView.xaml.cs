/*
 * Code-behind for a Grid-based error view whose layout is declared in XAML.
 */
using System.CodeDom.Compiler;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Obberio.UI.Views.Errors;

public partial class ErrorView : Grid
{
    public ErrorView()
    {
        // Loads the XAML-declared content; without this call the grid stays empty.
        InitializeComponent ();
    }
}
