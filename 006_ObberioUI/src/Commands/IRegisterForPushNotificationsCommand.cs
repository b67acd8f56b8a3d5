/*
 * Declares a parameterless synchronous command; Execute returns void, so callers cannot await it.
 */
namespace Obberio.UI.Commands;

public interface IRegisterForPushNotificationsCommand
{
    void Execute();
}
