/*
 * Dialog contract: the action sheet yields a string, the accept/cancel alert yields a bool, and
 * the cancel-only alert only completes; buttons is a params array.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Services;

public interface IAlertService
{
    Task< string> DisplayActionSheet(string title, string cancel, string destruction, params string[] buttons);
    Task<bool> DisplayAlert(string title, string message, string accept, string cancel);
    Task DisplayAlert(string title, string message, string cancel);
}
