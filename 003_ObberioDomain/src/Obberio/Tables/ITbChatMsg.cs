/*
 * Defines the read-write shape of a chat message record. It holds IDs and client and server
 * timestamps, the message type, read and delivery state, and the text. It also holds the sender
 * and object user with their names, and trade fields such as the status, quantity, prices, closing
 * direction and realised results.
 */
using System;
using Obberio.Domain.Enums;

namespace Obberio.Tables
{
    public interface ITbChatMsg
    {
        #region C. Properties

        string ChatMsgId { get; set; }

        string UserId { get; set; }

        /// <summary>
        /// Both timestamps are nullable DateTime, so either may be missing, and the type itself
        /// doesn't enforce UTC.
        /// </summary>
        DateTime? ClientMsgSendingDateTimeUtc { get; set; }

        DateTime? ServerMsgReceivedDateTimeUtc { get; set; }

        ChatMsgType ChatMsgType { get; set; }

        EnuChatMsgReadStatus ReadStatus { get; set; }

        EnuMsgState MsgState { get; set; }

        string TextMsg { get; set; }

        EnuEventMsgType EventMsgType { get; set; }

        string ObjectUserId { get; set; }

        string ObjectUserFirstName { get; set; }

        string ObjectUserLastName { get; set; }

        string SenderId { get; set; }

        string SenderFirstName { get; set; }

        string SenderLastName { get; set; }

        EnuTradeStatus TradeUpdateStatus { get; set; }

        /// <summary>
        /// Quantity isn't nullable, unlike the price and closing fields that follow, so it always
        /// has a value, 0 if it's never set.
        /// </summary>
        decimal Quantity { get; set; }

        decimal? OrderPrice { get; set; }

        decimal? LimitPrice { get; set; }

        decimal? StopPrice { get; set; }

        EnuTradeDirection? ClosingTradeDirection { get; set; }

        decimal? RealisedProfitOrLoss { get; set; }

        decimal? RealisedPoints { get; set; }

        decimal? ClosingQuantity { get; set; }

        bool IsPartClosed { get; set; }

        #endregion
    }
}
