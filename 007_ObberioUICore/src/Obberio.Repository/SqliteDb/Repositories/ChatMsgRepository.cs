/*
 * Reads pages of a group's stored messages from the SQLite store and rebuilds them as domain chat
 * items. GetChatEntries picks the time comparison from the scroll direction, runs one joined query
 * through the manager's locked Read, and maps each row through ToChatItem. Rows of an unknown type
 * are dropped. Only trade messages use the left-joined TbTrade columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.DomainEntities.GroupChat;
using Obberio.Domain.DomainEntities.GroupChat.Bases;
using Obberio.Domain.DomainEntities.GroupChat.Interfaces;
using Obberio.Domain.Enums;
using Obberio.Domain.Tables;
using Obberio.Domain.Tables.Extensions;

namespace Obberio.Repository.SqliteDb.Repositories
{
    /// <summary>
    /// Reads stored chat messages with their trades, as the chat items the screens show.
    /// </summary>
    public class ChatMsgRepository : IChatMsgRepository
    {
        // The message's own columns come last, so they win over the trade's of the same name.
        private const string PageSql =
            "SELECT t.*, m.* FROM TbChatMsg m " +
            "INNER JOIN TbGroupChatMsg g ON g.ChatMsgId = m.ChatMsgId " +
            "LEFT JOIN TbTrade t ON t.TradeId = m.TradeId " +
            "WHERE g.GroupId = ? AND m.ClientMsgSendingDateTimeUtc {0} ? " +
            "ORDER BY m.ClientMsgSendingDateTimeUtc DESC LIMIT ?";

        /// <summary>
        /// This is the concrete manager rather than IDbManager, because Read is internal to
        /// SqliteDbManager.
        /// </summary>
        private readonly SqliteDbManager dbManager;

        public ChatMsgRepository(SqliteDbManager dbManager)
        {
            this.dbManager = dbManager;
        }

        /// <summary>
        /// Both directions sort newest first and stop at pageSize rows. For example, Down with time
        /// T and pageSize 20 gives the 20 newest messages sent before T; any other direction gives
        /// up to 20 of the newest sent at or after T.
        /// </summary>
        public async Task<IEnumerable<IChatItem>> GetChatEntries(string groupId, DateTime fromTimestamp, ScrollDirection direction, int pageSize)
        {
            // A refresh from the newest shown message reads that message again, so a change of its state shows.
            var sql = string.Format(PageSql, direction == ScrollDirection.Down ? "<" : ">=");
            var rows = await dbManager.Read(c => c.Query<TbChatMsgHolder>(sql, groupId, fromTimestamp, pageSize)).ConfigureAwait(false);
            // ToList maps each row once, here, and the Where removes the nulls that ToChatItem
            // returns for unknown types.
            return rows.Select(ToChatItem).Where(item => item != null).ToList();
        }

        private static IChatItem ToChatItem(TbChatMsgHolder row)
        {
            BaseChatMsg item;
            switch (row.ChatMsgType)
            {
                case ChatMsgType.Text:
                    item = new DeTextMsg { TextMsg = row.TextMsg };
                    break;
                case ChatMsgType.Media:
                    // Stored as "token|type".
                    var media = (row.TextMsg ?? string.Empty).Split('|');
                    item = new DeMediaChatMessage
                    {
                        MediaToken = media[0],
                        MediaType = media.Length > 1 ? (EnuImageType)int.Parse(media[1]) : default(EnuImageType)
                    };
                    break;
                case ChatMsgType.Event:
                    // An empty ObjectUserId marks an event about nobody but the sender, so a plain
                    // DeEventMsg is built.
                    item = string.IsNullOrEmpty(row.ObjectUserId)
                        ? new DeEventMsg { EventMsgType = row.EventMsgType, Text = row.TextMsg }
                        : new DeEventMsgHasObject
                        {
                            EventMsgType = row.EventMsgType,
                            Text = row.TextMsg,
                            Object = new DeUserCompact { UserId = row.ObjectUserId, FirstName = row.ObjectUserFirstName, Surname = row.ObjectUserLastName }
                        };
                    break;
                case ChatMsgType.Trade:
                    // The trade comes from the joined TbTrade columns of the same row.
                    item = new DeTradeMsg { Trade = row.ToDeTrade(), TradeUpdateStatus = row.TradeUpdateStatus };
                    break;
                default:
                    // Unknown types return here, before the shared fields are set, and the caller
                    // filters them out.
                    return null;
            }

            // The fields below are shared by all four handled types, so they are set once after
            // the switch.
            item.ChatMsgId = row.ChatMsgId;
            item.Sender = new DeUserCompact { UserId = row.SenderId, FirstName = row.SenderFirstName, Surname = row.SenderLastName };
            item.ClientMsgSendingDateTimeUtc = row.ClientMsgSendingDateTimeUtc;
            item.ServerMsgReceivedDateTimeUtc = row.ServerMsgReceivedDateTimeUtc;
            item.ChatMsgType = row.ChatMsgType;
            item.ReadStatus = row.ReadStatus;
            return item;
        }
    }
}
