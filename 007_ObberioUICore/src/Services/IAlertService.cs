/*
 * Declares async dialogs: an action sheet with any number of buttons that yields a string, a
 * two-button alert that yields a bool, and a one-button alert.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core.Services
{
    public interface IAlertService
    {
        Task<string> DisplayActionSheet(string title, string cancel, string destruction, params string[] buttons);

        Task<bool> DisplayAlert(string title, string message, string accept, string cancel);

        Task DisplayAlert(string title, string message, string cancel);
    }
}
