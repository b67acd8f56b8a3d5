/*
 * Acts as the root view model of the app shell. It holds the discover and account tab view models,
 * wires the discover tab's risk profile command, and prepares per-user services. Init must run
 * first: when no profile is stored it starts logout, and otherwise it initialises the token-change
 * handler, the credential service, the App Center user id and the account tab. OnViewAppearing
 * then registers for push notifications at most once per instance, guarded by a private flag.
 */
using Microsoft.AppCenter;
using Obberio.Infrastructure;
using Obberio.UI.Core.Views.Discover;
using Obberio.UI.Commands;
using Obberio.UI.Extensions;
using Obberio.UI.Services;
using Obberio.UI.Views;
using Obberio.UI.Views.Account;
using Obberio.UI.Views.Discover;
using System.Threading.Tasks;

namespace Obberio.UI;

public class AppShellViewModel : BaseViewModel
{
  /// <summary>
  /// Set before the register command runs, so later appearances of the view skip registration even
  /// if that first call threw.
  /// </summary>
  private bool registeredForPushNotifications;
  private readonly IUserSettings userSettings;
  private readonly IRegisterForPushNotificationsCommand registerForPushNotificationsCommand;
  private readonly IPushNotificationTokenChangedMessageHandler pushNotificationTokenChangedMessageHandler;
  private readonly IInvalidExecutionCredentialsService invalidExecutionCredentialsService;
  private readonly IExecutionSettings executionSettings;
  private readonly ILogoutCommand logoutCommand;
  public DiscoverViewModel Discover { get; }
  public AccountViewModel Account { get; }

  public AppShellViewModel(
    IUserSettings userSettings,
    IRegisterForPushNotificationsCommand registerForPushNotificationsCommand,
    IPushNotificationTokenChangedMessageHandler pushNotificationTokenChangedMessageHandler,
    IInvalidExecutionCredentialsService invalidExecutionCredentialsService,
    DiscoverViewModel discoverViewModel,
    AccountViewModel accountProfileViewModel,
    IExecutionSettings executionSettings,
    ILogoutCommand logoutCommand)
  {
    this.userSettings = userSettings;
    this.registerForPushNotificationsCommand = registerForPushNotificationsCommand;
    this.pushNotificationTokenChangedMessageHandler = pushNotificationTokenChangedMessageHandler;
    this.invalidExecutionCredentialsService = invalidExecutionCredentialsService;
    this.executionSettings = executionSettings;
    this.logoutCommand = logoutCommand;

    this.Discover = discoverViewModel;
    // The discover tab asks for the risk assessment: the signal provider's with a strategy account, else the copier's.
    this.Discover.RiskProfileCommand = new MvvmHelpers.Commands.AsyncCommand(() => executionSettings.GetStrategyId().HasValue ? this.Show<SignalRiskProfilingViewModel>() : this.Show<Core.Views.Account.RiskProfilingViewModel>());
    this.Account = accountProfileViewModel;
  }

  public void Init()
  {
    // A missing profile id reads as 0, which is treated as signed out.
    var profileId = this.userSettings.GetProfileId().GetValueOrDefault();

    if (profileId == 0)
    {
      // Logout runs on the thread pool without being awaited, and the return skips all service
      // setup.
      Task.Run(this.logoutCommand.Execute);
      return;
    }

    this.pushNotificationTokenChangedMessageHandler.Init();
    this.invalidExecutionCredentialsService.Init();
    this.SetAppCenterUserId();
    this.Account?.Init();
  }

  public override void OnViewAppearing()
  {
    base.OnViewAppearing();

    this.RegisterPushNotifications();
  }

  private void SetAppCenterUserId()
  {
    try
    {
      AppCenter.SetUserId(this.userSettings.GetUserId());
    }
    catch (System.Exception exception)
    {
      // Logging and swallowing the failure lets Init go on to initialise the account tab.
      exception.Log();
    }
  }

  private void RegisterPushNotifications()
  {
    if (this.registeredForPushNotifications)
    {
      return;
    }

    this.registeredForPushNotifications = true;
    this.registerForPushNotificationsCommand.Execute();
  }
}
