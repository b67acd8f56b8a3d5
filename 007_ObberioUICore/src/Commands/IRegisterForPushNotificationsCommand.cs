/*
 * Declares a synchronous, parameterless push-registration command, so callers get no task to
 * await.
 */
namespace Obberio.UI.Core.Commands
{
    public interface IRegisterForPushNotificationsCommand
    {
        void Execute();
    }
}
