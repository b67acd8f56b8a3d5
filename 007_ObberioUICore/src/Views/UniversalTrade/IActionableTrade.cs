/*
 * Contract grouping six settable ICommand slots for a trade item: market, edit, close, copy,
 * inverse and detail actions.
 */
using System.Windows.Input;

namespace Obberio.UI.Core.Views.UniversalTrade
{
    public interface IActionableTrade
    {
        ICommand MarketCommand { get; set; }
        ICommand EditCommand { get; set; }
        ICommand CloseCommand { get; set; }
        ICommand CopyCommand { get; set; }
        ICommand InverseCommand { get; set; }
        ICommand DetailCommand { get; set; }
    }
}
