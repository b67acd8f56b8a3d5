/*
 * Two-value enum naming a vertical direction, up or down.
 */
namespace Obberio.UI.Core.Views
{
    public enum Direction
    {
        Up,
        Down
    }
}
