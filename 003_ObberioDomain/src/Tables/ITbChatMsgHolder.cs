/*
 * Merges the chat message and trade properties into one record shape and adds a FilteredStatus
 * string.
 */
using Obberio.Domain.Enums;
using Obberio.Domain.Tables;
using Obberio.Tables;

namespace Obberio.Domain.Tables
{
    public interface ITbChatMsgHolder : ITbChatMsg, ITbTrade
    {
        #region C. Properties

        string FilteredStatus { get; set; }

        #endregion
    }
}
