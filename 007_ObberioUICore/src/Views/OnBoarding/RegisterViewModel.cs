/*
 * Backs a registration page that shows a web sign-up address and lets the user finish or cancel.
 * Init must run to fill Url, which the settings decide. Completing closes back to the root page
 * and then runs the injected login command, showing an error alert if it throws. Cancelling only
 * closes this page. Both commands are disabled while IsBusy is set.
 */
using MvvmHelpers.Commands;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Resx;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace Obberio.UI.Core.Views.Onboarding
{
    public class RegisterViewModel : BaseViewModel
    {
        private string url;
        public string Url
        {
            get => url;
            set
            {
                // The ordinal comparison skips PropertyChanged when the same text, or null again,
                // is assigned.
                if (string.Equals(url, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                url = value;

                OnPropertyChanged(nameof(Url));
            }
        }

        private bool isError;
        public bool IsError
        {
            get => isError;
            set
            {
                // Assigning the current value raises no change notification.
                if (isError == value)
                {
                    return;
                }

                isError = value;

                OnPropertyChanged(nameof(IsError));
            }
        }

        public ICommand CompleteCommand { get; }
        public ICommand CancelCommand { get; }

        private readonly ILoginCommand loginCommand;

        public RegisterViewModel(ILoginCommand loginCommand)
        {
            this.loginCommand = loginCommand;

            // The canExecute check keeps either command from starting while the view model is
            // busy.
            CompleteCommand = new AsyncCommand(OnCompleteCommand, _ => !IsBusy);

            CancelCommand = new AsyncCommand(OnCancelCommand, _ => !IsBusy);
        }

        public void Init()
        {
            // A non-empty configured onboarding URL wins; otherwise the default page is used, with
            // the tenant from the white-label broker, or "Obberio" when that is null.
            Url = !string.IsNullOrEmpty(AppConfig.Settings.OnboardingUrl) ? AppConfig.Settings.OnboardingUrl : $"https://signup.example/Identity/Account/Register?tenant={AppConfig.Settings.WhiteLabelBroker ?? "Obberio"}";
        }

        private async System.Threading.Tasks.Task OnCompleteCommand()
        {
            // Closing happens before login and runs whatever the login's outcome.
            await this.CloseToRoot(true);

            try
            {
                await loginCommand.Execute();
            }
            catch (System.Exception)
            {
                // Any exception from the login maps to one generic alert, and its details are not
                // shown.
                await ((INavigationAware)this).DisplayAlert(Resources.AlertMessage_ErrorTitle, "Unable to login. Please contact support.", Resources.AlertMessage_OK);
            }
        }
        private async System.Threading.Tasks.Task OnCancelCommand()
        {
            // Unlike completion, this closes only the current page rather than returning to the
            // root.
            await this.Close(true);
        }

        public class NavObj
        {
            public string UserId { get; set; }
            public string ExecutionProvider { get; set; }
            public bool IsSignalProvider { get; set; }
        }
    }
}
