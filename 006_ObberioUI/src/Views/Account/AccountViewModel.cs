/*
 * Backs the account tab. Init fills Name from the stored first and last names, ProfileCommand and
 * SettingsCommand push their screens, and LogoutCommand asks for confirmation before running the
 * logout command.
 */
using System.Windows.Input;
using MvvmHelpers.Commands;
using Obberio.Infrastructure;
using Obberio.UI.Commands;
using Obberio.UI.Resources.Localization;

namespace Obberio.UI.Views.Account;

/// <summary>
/// The account tab: the signed-in user's name, the profile and settings screens (007's view models, as 007's
/// account tab opens them), and logging out after the user confirms.
/// </summary>
public class AccountViewModel : BaseViewModel
{
    private readonly IUserSettings userSettings;
    private readonly ILogoutCommand logoutCommand;
    private string name;

    public AccountViewModel(IUserSettings userSettings, ILogoutCommand logoutCommand)
    {
        this.userSettings = userSettings;
        this.logoutCommand = logoutCommand;
        // Logout may only run while IsBusy is false, which OnLogout keeps true for the whole
        // logout.
        LogoutCommand = new AsyncCommand(OnLogout, _ => !IsBusy);
        ProfileCommand = new AsyncCommand(() => this.Show<Core.Views.Account.EditProfileViewModel>());
        SettingsCommand = new AsyncCommand(() => this.Show<Core.Views.Account.Settings.SettingsViewModel>());
    }

    public string Name
    {
        get => name;
        set => SetProperty(ref name, value);
    }

    public ICommand LogoutCommand { get; }

    public ICommand ProfileCommand { get; }

    public ICommand SettingsCommand { get; }

    public void Init()
    {
        // Trim drops the separating space when one name is empty; for example, first name "Ann"
        // and an empty last name give "Ann".
        Name = $"{userSettings.GetFirstName()} {userSettings.GetLastName()}".Trim();
    }

    private async Task OnLogout()
    {
        // A false answer, from the cancel button, returns before IsBusy is touched, so the user
        // stays signed in.
        if (!await this.DisplayAlert(AppResources.AccountProfileView_LogoutDialog_Title, AppResources.AccountProfileView_LogoutDialog_Message, AppResources.AccountProfileView_LogoutButton, AppResources.AccountProfileView_AlertCancel))
            return;

        IsBusy = true;
        // The finally block clears IsBusy even when the logout throws; the exception still reaches
        // the command.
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
