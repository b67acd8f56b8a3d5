/*
 * Backs the account tab. Each menu command navigates to its screen through the base view model's
 * Show. Logging out first asks for confirmation, then runs the injected logout command while the
 * model is marked busy.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmHelpers.Commands;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Views.Account.Payment;
using Obberio.UI.Core.Views.Account.Settings;

namespace Obberio.UI.Core.Views.Account
{
    /// <summary>
    /// The account tab: the user's profile, settings, subscriptions, fee, contact and legals
    /// screens, and logging out once the user confirms.
    /// </summary>
    public class AccountProfileViewModel : BaseViewModel
    {
        private readonly ILogoutCommand logoutCommand;

        public AccountProfileViewModel(ILogoutCommand logoutCommand)
        {
            this.logoutCommand = logoutCommand;
            Title = Resources.AccountProfileView_Title;
            // Each screen command only navigates; none of them passes data to the screen it opens.
            ProfileCommand = new AsyncCommand(() => Show<EditProfileViewModel>());
            SettingsCommand = new AsyncCommand(() => Show<SettingsViewModel>());
            SubscriptionsCommand = new AsyncCommand(() => Show<SubscriptionsViewModel>());
            FeeCommand = new AsyncCommand(() => Show<FeeViewModel>());
            ContactCommand = new AsyncCommand(() => Show<ContactViewModel>());
            LegalsCommand = new AsyncCommand(() => Show<LegalsViewModel>());
            // Logout reports that it cannot execute while IsBusy is set.
            LogoutCommand = new AsyncCommand(OnLogoutCommand, _ => !IsBusy);
        }

        public ICommand ProfileCommand { get; }

        public ICommand SettingsCommand { get; }

        public ICommand SubscriptionsCommand { get; }

        public ICommand FeeCommand { get; }

        public ICommand ContactCommand { get; }

        public ICommand LegalsCommand { get; }

        public ICommand LogoutCommand { get; }

        private async Task OnLogoutCommand()
        {
            // The message names the broker through the formatted resource; cancelling the dialog
            // returns before IsBusy is touched.
            if (!await DisplayAlert(Resources.AccountProfileView_LogoutDialog_Title,
                    string.Format(Resources.AccountProfileView_LogoutDialog_Message, Resources.Broker_WhiteLabelReference),
                    Resources.AccountProfileView_LogoutButton, Resources.AccountProfileView_AlertCancel))
            {
                return;
            }

            // The finally clears IsBusy even when the logout command throws; the exception itself
            // is not caught here and propagates out of this method.
            IsBusy = true;
            try
            {
                await logoutCommand.Execute();
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
