/*
 * Contract whose only member is a settable visibility flag.
 */
namespace Obberio.UI.Core.Views
{
    public interface ISegmentedViewModel
    {
        bool IsVisible { get; set; }
    }
}
