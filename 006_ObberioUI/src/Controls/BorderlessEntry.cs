/*
 * Entry subclass that adds no members, so it behaves as Entry.
 */
using Microsoft.Maui.Controls;

namespace Obberio.UI.Controls
{
    public class BorderlessEntry : Entry
    {

    }
}
