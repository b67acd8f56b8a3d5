/*
 * Declares a handler whose only member is a parameterless, synchronous Init.
 */
namespace Obberio.UI.Core
{
    public interface IPushNotificationTokenChangedMessageHandler
    {
        void Init();
    }
}
