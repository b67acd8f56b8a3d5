using Obberio.Infrastructure.Messages;
using Obberio.Infrastructure.Services;
using Obberio.UI.Resources.Localization;

namespace Obberio.UI.Services;

/// <summary>
/// Tells the user when the execution part reports that the broker refused the stored login details
/// (InvalidExecutionCredentialsMessage, sent by the MT4 and MT5 connection managers).
/// </summary>
public class InvalidExecutionCredentialsService : IInvalidExecutionCredentialsService
{
    private readonly IMessageService messageService;
    private readonly IAlertService alertService;

    public InvalidExecutionCredentialsService(IMessageService messageService, IAlertService alertService)
    {
        this.messageService = messageService;
        this.alertService = alertService;
    }

    public void Init()
    {
        messageService.Unsubscribe<InvalidExecutionCredentialsMessage>(this);
        messageService.SubscribeOnMainThread<InvalidExecutionCredentialsMessage>(this, _ =>
            alertService.DisplayAlert(AppResources.InvalidExecutionCredentials_Title,
                AppResources.InvalidExecutionCredentials_Description, AppResources.AlertMessage_OK));
    }

    public void Dispose() => messageService.Unsubscribe<InvalidExecutionCredentialsMessage>(this);
}
