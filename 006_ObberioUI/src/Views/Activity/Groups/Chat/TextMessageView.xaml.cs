/*
 * A Grid whose content comes entirely from its XAML markup.
 */
using Obberio.UI.ValueConverters;
using Syncfusion.Maui.Core;

namespace Obberio.UI.Views.Activity.Groups.Chat;

public partial class TextMessageView : Grid
{
    public TextMessageView()
    {
        // Builds the XAML-declared children; without this call the grid stays empty.
        InitializeComponent();
    }
}
