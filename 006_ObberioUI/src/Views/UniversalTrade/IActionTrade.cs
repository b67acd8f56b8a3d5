/*
 * Extends INavigationAware with three settable ICommand properties for the edit, close and market
 * actions.
 */
using System.Windows.Input;

namespace Obberio.UI.Views.UniversalTrade;

public interface IActionTrade : INavigationAware
{
    ICommand EditCommand { get; set; }
    ICommand CloseCommand { get; set; }
    ICommand MarketCommand { get; set; }
}
