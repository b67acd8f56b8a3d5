namespace Obberio.Chat
{
    /// <summary>
    /// Media uploaded under Token; MediaType is the number of the image type.
    /// </summary>
    public class MediaChatMessage : ChatItem
    {
        public string Token { get; set; }
        public string MediaType { get; set; }

        public override T Accept<T>(IChatItemVisitor<T> visitor) => visitor.Visit(this);
    }
}
