using System.Windows.Input;
using MvvmHelpers.Commands;
using Obberio.Domain;

namespace Obberio.UI.Core.Views.Account.Settings
{
    /// <summary>
    /// The settings list: account information (shown only while a trading account is linked)
    /// and the notification settings; 006's settings page deletes the account (its profile).
    /// </summary>
    public class SettingsViewModel : BaseViewModel
    {
        private readonly ISettingsService settingsService;
        private bool isExecutionAccountConnected;

        public SettingsViewModel(ISettingsService settingsService, IDeleteProfileCommand deleteProfileCommand)
        {
            this.settingsService = settingsService;
            DeleteAccountCommand = new AsyncCommand(deleteProfileCommand.Execute);
            AccountInformationCommand = new AsyncCommand(() => Show<AccountInformationViewModel>());
            NotificationSettingsCommand = new AsyncCommand(() => Show<NotificationSettingsViewModel>());
        }

        public ICommand AccountInformationCommand { get; }

        public ICommand NotificationSettingsCommand { get; }

        public ICommand DeleteAccountCommand { get; }

        public bool IsExecutionAccountConnected
        {
            get => isExecutionAccountConnected;
            set => SetProperty(ref isExecutionAccountConnected, value);
        }

        public async void Init()
        {
            IsExecutionAccountConnected = !string.IsNullOrEmpty(await settingsService.GetExecutionAccountUsername());
        }
    }
}
