/*
 * Declares only a parameterless Init and, unlike IInvalidExecutionCredentialsService, offers no
 * Dispose.
 */
namespace Obberio.UI.Services;

public interface IPushNotificationTokenChangedMessageHandler
{
    void Init();
}
