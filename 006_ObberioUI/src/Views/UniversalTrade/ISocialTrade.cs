/*
 * Extends INavigationAware with one settable ShareCommand and declares no navigation members of
 * its own.
 */
using System.Windows.Input;

namespace Obberio.UI.Views.UniversalTrade;

public interface ISocialTrade : INavigationAware
{
    ICommand ShareCommand { get; set; }
}
