/*
 * A chat message carrying a trade and the trade status for this update.
 */
using Obberio.Domain.DomainEntities.GroupChat.Bases;
using Obberio.Domain.Enums;

namespace Obberio.Domain.DomainEntities.GroupChat
{
    public class DeTradeMsg : BaseChatMsg
    {
        public DeTrade Trade { get; set; }

        public EnuTradeStatus TradeUpdateStatus { get; set; }
    }
}
