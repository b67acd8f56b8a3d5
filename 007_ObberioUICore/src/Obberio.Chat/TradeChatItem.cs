using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;

namespace Obberio.Chat
{
    /// <summary>
    /// A trade or order posted to the group, at the stage TradeUpdateStatus tells.
    /// </summary>
    public class TradeChatItem : ChatItem
    {
        public DeTrade Trade { get; set; }
        public EnuTradeStatus TradeUpdateStatus { get; set; }

        public override T Accept<T>(IChatItemVisitor<T> visitor) => visitor.Visit(this);
    }
}
