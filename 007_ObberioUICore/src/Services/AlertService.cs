/*
 * Hands each alert and action-sheet request to whatever page is Application.Current.MainPage at
 * the moment of the call, and returns that page's task so callers can await the user's answer.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Obberio.UI.Core.Services
{
    /// <summary>
    /// Shows alerts and action sheets on the app's main page.
    /// </summary>
    public class AlertService : IAlertService
    {
        /// <summary>
        /// The returned task completes with the text of the button the user pressed.
        /// </summary>
        public Task<string> DisplayActionSheet(string title, string cancel, string destruction, params string[] buttons)
        {
            return Application.Current.MainPage.DisplayActionSheet(title, cancel, destruction, buttons);
        }

        public Task<bool> DisplayAlert(string title, string message, string accept, string cancel)
        {
            return Application.Current.MainPage.DisplayAlert(title, message, accept, cancel);
        }

        public Task DisplayAlert(string title, string message, string cancel)
        {
            return Application.Current.MainPage.DisplayAlert(title, message, cancel);
        }
    }
}
