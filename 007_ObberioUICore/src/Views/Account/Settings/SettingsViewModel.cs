using System.Windows.Input;
using MvvmHelpers.Commands;
using Obberio.Domain;
using Obberio.UI.Core.Commands;

namespace Obberio.UI.Core.Views.Account.Settings
{
    /// <summary>
    /// The settings list: account information (shown only while a trading account is linked)
    /// and the notification settings; 006's settings page deletes the account (its profile) and links one while none is.
    /// </summary>
    public class SettingsViewModel : BaseViewModel
    {
        private readonly ISettingsService settingsService;
        private bool isExecutionAccountConnected;

        public SettingsViewModel(ISettingsService settingsService, IDeleteProfileCommand deleteProfileCommand, NavigateToExecutionLinkCommand navigateToExecutionLinkCommand)
        {
            this.settingsService = settingsService;
            DeleteAccountCommand = new AsyncCommand(deleteProfileCommand.Execute);
            AccountInformationCommand = new AsyncCommand(() => Show<AccountInformationViewModel>());
            NotificationSettingsCommand = new AsyncCommand(() => Show<NotificationSettingsViewModel>());
            EditCommand = new AsyncCommand(() => Show<EditProfileViewModel>());
            LinkAccount = new AsyncCommand(() => navigateToExecutionLinkCommand.Execute(this));
        }

        /// <summary>Edit profile, which 006's settings page offers with the account information.</summary>
        public ICommand EditCommand { get; }

        /// <summary>006's settings page shows offset trading only where the app's settings enable it.</summary>
        public bool HasOffsetTrading => AppConfig.Settings.HasOffsetTrading;

        public ICommand AccountInformationCommand { get; }

        public ICommand LinkAccount { get; }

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
