using System.Windows.Input;
using MvvmHelpers.Commands;
using Obberio.Infrastructure.Analytics;
using Obberio.UI.Commands;
using Obberio.UI.Resources.Localization;

namespace Obberio.UI.Views.Onboarding;

/// <summary>
/// Missing in 006 (007's out-of-build RegisterViewModel is another version), written from RegisterView: the
/// hosted sign-up page, whose callbacks report the account created, a cancel, or the end of sign-up, which
/// signs the user in.
/// </summary>
public class RegisterViewModel : BaseViewModel
{
    private readonly ILoginCommand loginCommand;
    private readonly IEventLogger eventLogger;

    public RegisterViewModel(ILoginCommand loginCommand, IEventLogger eventLogger)
    {
        this.loginCommand = loginCommand;
        this.eventLogger = eventLogger;
        AccountCreatedCommand = new AsyncCommand<string>(userId => eventLogger.TrackEvent("AccountCreated", new Dictionary<string, string> { { "UserId", userId } }));
        CancelCommand = new AsyncCommand(() => this.Close(true), _ => !IsBusy);
        CompleteCommand = new AsyncCommand(OnCompleteCommand, _ => !IsBusy);
    }

    /// <summary>
    /// The configured sign-up page, else the default one for the white-label broker.
    /// </summary>
    public string Url => !string.IsNullOrEmpty(AppConfig.Settings.OnboardingUrl) ? AppConfig.Settings.OnboardingUrl
        : $"https://signup.example/Identity/Account/Register?tenant={AppConfig.Settings.WhiteLabelBroker ?? "Obberio"}";

    public ICommand AccountCreatedCommand { get; }

    public ICommand CancelCommand { get; }

    public ICommand CompleteCommand { get; }

    private async Task OnCompleteCommand()
    {
        await this.CloseToRoot(true);
        try
        {
            await loginCommand.Execute();
        }
        catch (Exception)
        {
            await this.DisplayAlert(AppResources.AlertMessage_ErrorTitle, "Unable to login. Please contact support.", AppResources.AlertMessage_OK);
        }
    }
}
