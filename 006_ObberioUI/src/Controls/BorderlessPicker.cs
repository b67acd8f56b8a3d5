/*
 * Picker subclass that adds no members, so it behaves as Picker.
 */
namespace Obberio.UI.Controls
{
    public class BorderlessPicker : Microsoft.Maui.Controls.Picker { }
}
