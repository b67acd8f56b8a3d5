/*
 * Chat message kinds, each on its own bit. Media is 64 although it is listed before Invitation
 * (16) and AlertMessage (32). No member is 0. The ...Msg and ...Message names are aliases.
 */
namespace Obberio.Domain.Enums
{
    public enum ChatMsgType
    {
        Null = 0b_0000_0001,
        Text = 0b_0000_0010,
        Trade = 0b_0000_0100,
        Event = 0b_0000_1000,
        Media = 0b_0100_0000,
        Invitation = 0b_0001_0000,
        AlertMessage = 0b_0010_0000,
        TextMsg = Text, TextMessage = Text,
        TradeMsg = Trade, TradeMessage = Trade,
        EventMsg = Event, EventMessage = Event,
        MediaMsg = Media, MediaMessage = Media,
    }
}
