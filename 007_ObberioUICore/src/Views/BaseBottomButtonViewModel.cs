/*
 * Keeps the state a page's bottom button binds to (busy, visible, text) and wraps the overridable
 * OnBottomButton in a command. A subclass overrides OnBottomButton and sets these properties. Each
 * setter goes through SetProperty, so a bound view refreshes only when a value really changes.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views
{
    /// <summary>
    /// View model of a BaseBottomButtonView page: the state its bottom button binds to, and the
    /// command that runs OnBottomButton.
    /// </summary>
    public abstract class BaseBottomButtonViewModel : BaseViewModel
    {
        private bool bottomButtonIsBusy;
        /// <summary>
        /// Starts true, so the button shows unless a subclass sets this to false.
        /// </summary>
        private bool bottomButtonIsVisible = true;
        private string bottomButtonText;

        protected BaseBottomButtonViewModel()
        {
            // The lambda awaits the virtual method, so a subclass override runs on each execution;
            // nothing here disables the command while an earlier run is still awaited.
            BottomButtonCommand = new Command(async () => await OnBottomButton());
        }

        public ICommand BottomButtonCommand { get; }

        public bool BottomButtonIsBusy
        {
            get => bottomButtonIsBusy;
            set => SetProperty(ref bottomButtonIsBusy, value);
        }

        public bool BottomButtonIsVisible
        {
            get => bottomButtonIsVisible;
            set => SetProperty(ref bottomButtonIsVisible, value);
        }

        public string BottomButtonText
        {
            get => bottomButtonText;
            set => SetProperty(ref bottomButtonText, value);
        }

        protected virtual Task OnBottomButton()
        {
            return Task.CompletedTask;
        }
    }
}
