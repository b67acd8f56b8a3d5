/*
 * Error contract: a settable HasError flag alongside a RetryCommand that is exposed read-only.
 */
using System.Windows.Input;

namespace Obberio.UI.Views;

public interface IErrorAware
{
    bool HasError { get; set; }
    ICommand RetryCommand { get; }
}
