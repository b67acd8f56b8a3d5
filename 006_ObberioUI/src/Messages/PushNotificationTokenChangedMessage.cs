/*
 * Message carrying a push notification token that only the class itself can set.
 */
namespace Obberio.UI.Messages;

public class PushNotificationTokenChangedMessage
{
    public string Token { get; private set; }

    public PushNotificationTokenChangedMessage(string token)
    {
        Token = token;
    }
}
