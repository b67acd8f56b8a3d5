/*
 * Persists incoming group chat messages into local SQLite tables, either from a batch of entries
 * or from one item with its group ids. Both Execute overloads first build rows in memory: TbTrade
 * rows from trade messages, TbChatMsg rows through the ToTbChatMsg dispatcher, and TbGroupChatMsg
 * rows that link each message to its groups. They then do every write inside one RunInTransaction
 * callback. Rows are inserted before the UPDATE helpers run, so those statements can find them.
 * The helpers link triggered orders to their trades and copy partial-close flags and realised
 * profit onto earlier chat rows of the same trade.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities.GroupChat;
using Obberio.Domain.DomainEntities.GroupChat.Interfaces;
using Obberio.Domain.Enums;
using Obberio.Domain.Extensions.DomainEntities;
using Obberio.Domain.Logging;
using Obberio.Domain.Tables;
using Obberio.Repository.SqliteDb;
using SQLite;
using Obberio.Tables;

namespace Obberio.UI.Core.Commands
{
	using Enums = Obberio.Domain.Enums;

	public class SyncGroupMessagesCommand : ISyncGroupMessagesCommand
	{
		private readonly IDbManager dbManager;
		private IDebugLogger debugLogger;

		public SyncGroupMessagesCommand(IDbManager dbManager, IDebugLogger debugLogger)
		{
			this.dbManager = dbManager; 
			this.debugLogger = debugLogger;
		}

		/// <summary>
		/// For a batch, null items drop out through ToTbChatMsg and the null filter, and entries
		/// with a null ChatItem get no group mapping.
		/// </summary>
		public Task Execute(List<DeChatEntry> entriesList)
		{
			var chatEntries = entriesList.Select(e => e.ChatItem).ToList();
			
			var tradeMsgs = GetEntries<DeTradeMsg>(chatEntries, ChatMsgType.TradeMessage).ToList();
			var trades = tradeMsgs.Select(t => t.Trade.ToTbTrade(t.Sender.UserId)).ToList();
			
			var triggeredOrders = tradeMsgs.Where(t => !string.IsNullOrEmpty(t.Trade.TriggeredExternalId)).ToList();

			var chatMsgRows = chatEntries.Select(ToTbChatMsg).Where(m => m != null).ToList();

			// Each message and group pair gets one mapping row, so a message listed under groups A
			// and B yields two TbGroupChatMsg rows.
			var chatGroupMappings = entriesList
				.Where(msg => msg.ChatItem != null)
				.SelectMany(msg => msg.GroupIds.Select(id => new TbGroupChatMsg(msg.ChatItem.ChatMsgId, id)).ToList()).ToList();
			
			// Trades are inserted before UpdateFilledOrders because it sets LinkedOrderId on the
			// new trade's row by TradeId, which would match nothing if that row were not yet
			// written.
			return dbManager.Uw.RunInTransaction(c =>
			{
				c.InsertOrReplaceAll(trades);
				
				c.InsertOrReplaceAll(chatMsgRows);
				c.InsertOrReplaceAll(chatGroupMappings);

				UpdateFilledOrders(c, triggeredOrders);
				UpdatePartClosedTrades(c, tradeMsgs);
				UpdateClosedTradesPnL(c, tradeMsgs);
			});
		}

		/// <summary>
		/// For a single item, the trade row is written first for the same reason as in the batch
		/// path. The order link is attempted only when the built trade has a LinkedOrderId.
		/// </summary>
		public Task Execute(string[] groupIds, IChatItem chatItem)
		{
			var tradeUpdate = GetTradeUpdate(chatItem);

			var groupMsgMapping = groupIds.Select(g => new TbGroupChatMsg(chatItem.ChatMsgId, g)).ToList();
			
			var chatMessage = ToTbChatMsg(chatItem);
			
			return dbManager.Uw.RunInTransaction(c =>
			{
				if (tradeUpdate != null)
				{
					c.InsertOrReplace(tradeUpdate);
				}

				if (!string.IsNullOrEmpty(tradeUpdate?.LinkedOrderId))
				{
					UpdateFilledOrders(c, new List<DeTradeMsg>{chatItem as DeTradeMsg});
				}

				c.InsertOrReplace(chatMessage);
				c.InsertOrReplaceAll(groupMsgMapping);
			});
		}

		/// <summary>
		/// Items are matched first by their ChatMsgType tag and then by runtime type, so a null
		/// item is left out, and so is one tagged as T whose class is not T.
		/// </summary>
		private static IEnumerable<T> GetEntries<T>(IReadOnlyList<IChatItem> entries, ChatMsgType messageType)
		{
			var result = entries.Where(e => e?.ChatMsgType == messageType).OfType<T>();
			return result?.ToList();
		}

		/// <summary>
		/// Returns null for null items, for invitations and for any unlisted type.
		/// </summary>
		private static TbChatMsg ToTbChatMsg(IChatItem chatItem)
		{
			if (chatItem == null)
			{
				return null;
			}

			switch (chatItem.ChatMsgType)
			{
				case ChatMsgType.TextMessage:
					return ToTbChatMsg(chatItem as DeTextMsg);
				case ChatMsgType.TradeMessage:
					return ToTbChatMsg(chatItem as DeTradeMsg);
				case ChatMsgType.EventMessage:
					return ToTbChatMsg(chatItem as DeEventMsg);
				case ChatMsgType.MediaMessage:
					return ToTbChatMsg(chatItem as DeMediaChatMessage);
				case ChatMsgType.Invitation:
					return null;
				default:
					return null;
			}
		}

		private static TbChatMsg ToTbChatMsg(DeTextMsg msg) =>
			new TbChatMsg(
				msg.ChatMsgId,
				msg.Sender.UserId,
				msg.ClientMsgSendingDateTimeUtc,
				msg.ServerMsgReceivedDateTimeUtc,
				msg.ChatMsgType,
				msg.ReadStatus,
				Enums.EnuMsgState.Filled,
				msg.TextMsg,
				null,
				Enums.EnuEventMsgType.None)
			{
				SenderId = msg.Sender.UserId,
				SenderFirstName = msg.Sender.FirstName,
				SenderLastName = msg.Sender.Surname
			};

		/// <summary>
		/// Token and type share the text column as the token, a pipe, then the numeric type, so
		/// token abc with type value 2 becomes abc|2.
		/// </summary>
		private static TbChatMsg ToTbChatMsg(DeMediaChatMessage msg)
		{
			var mediaInfo = $"{msg.MediaToken}|{System.Convert.ToInt16(msg.MediaType)}";
			return new TbChatMsg(
					msg.ChatMsgId,
					msg.Sender.UserId,
					msg.ClientMsgSendingDateTimeUtc,
					msg.ServerMsgReceivedDateTimeUtc,
					msg.ChatMsgType,
					msg.ReadStatus,
					Enums.EnuMsgState.Filled,
					mediaInfo,
					null,
					Enums.EnuEventMsgType.None)
				{
					SenderId = msg.Sender.UserId,
					SenderFirstName = msg.Sender.FirstName,
					SenderLastName = msg.Sender.Surname
				};
		}

		private static TbChatMsg ToTbChatMsg(DeEventMsg msg) =>
			new TbChatMsg(
				msg.ChatMsgId,
				msg.Sender.UserId,
				msg.ClientMsgSendingDateTimeUtc,
				msg.ServerMsgReceivedDateTimeUtc,
				msg.ChatMsgType,
				msg.ReadStatus,
				Enums.EnuMsgState.Filled,
				msg.Text,
				null,
				msg.EventMsgType,
				(msg as DeEventMsgHasObject)?.Object?.UserId)
			{
				SenderId = msg.Sender.UserId,
				SenderFirstName = msg.Sender.FirstName,
				SenderLastName = msg.Sender.Surname,
				ObjectUserFirstName = (msg as DeEventMsgHasObject)?.Object?.FirstName,
				ObjectUserLastName = (msg as DeEventMsgHasObject)?.Object?.Surname
			};

		private static TbChatMsg ToTbChatMsg(DeTradeMsg msg)
		{
			// A partial close is keyed as the close time in round-trip ISO 8601, an underscore,
			// then the trade id, so repeated partial closes don't share one TradeId value. These
			// messages need CloseDateTimeUtc set, since .Value is read. The composite key also
			// keeps this row out of the plain TradeId matches in UpdatePartClosedTrades.
			var tradeId = msg.Trade.TradeStatus == Enums.EnuTradeStatus.PartialClosed
						? msg.Trade.CloseDateTimeUtc.Value.ToString("o") + "_" + msg.Trade.TradeId
						: msg.Trade.TradeId;
			
			var chatItem = new TbChatMsg(
				msg.ChatMsgId,
				msg.Sender.UserId,
				msg.ClientMsgSendingDateTimeUtc,
				msg.ServerMsgReceivedDateTimeUtc,
				msg.ChatMsgType,
				msg.ReadStatus,
				Enums.EnuMsgState.Filled,
				null,
				tradeId,
				Enums.EnuEventMsgType.None)
			{
				SenderId = msg.Sender.UserId,
				SenderFirstName = msg.Sender.FirstName,
				SenderLastName = msg.Sender.Surname,
				TradeUpdateStatus = msg.TradeUpdateStatus,
				Quantity = msg.Trade.Quantity,
				OrderPrice = msg.Trade.OrderPrice,
				LimitPrice = msg.Trade.Limit?.TriggerPrice,
				StopPrice = msg.Trade.Stop?.TriggerPrice,
				RealisedProfitOrLoss = msg.Trade.RealisedProfitOrLoss,
				RealisedPoints = msg.Trade.RealisedPoints,
				ClosingQuantity = msg.Trade.ClosingQuantity,
				ClosingTradeDirection = msg.Trade.ClosingTradeDirection,
			};
			
			return chatItem;
		}

		private static TbTrade GetTradeUpdate(IChatItem chatItem)
		{
			if (chatItem.ChatMsgType != ChatMsgType.TradeMessage)
			{
				return null;
			}

			var tradeMsg = chatItem as DeTradeMsg;
			if (tradeMsg == null)
			{
				return null;
			}

			var tradeUpdate = tradeMsg.Trade.ToTbTrade(tradeMsg.Sender.UserId);
			return tradeUpdate;
		}

		/// <summary>
		/// The order row whose TradeId equals TriggeredExternalId is marked Filled and pointed at
		/// the new trade, and then the new trade is pointed back at the order, giving a two-way
		/// link. Messages without a trade or trigger id are skipped.
		/// </summary>
		private static void UpdateFilledOrders(SQLiteConnection conn, List<DeTradeMsg> triggeredTrades)
		{
			foreach (var triggeredTrade in triggeredTrades)
			{
				if (triggeredTrade.Trade != null && !string.IsNullOrEmpty(triggeredTrade.Trade.TriggeredExternalId))
				{
					conn.Execute("UPDATE TbTrade SET LinkedTradeId = ?, TradeStatus = ? WHERE TradeId = ?",
						triggeredTrade.Trade.TradeId, Enums.EnuTradeStatus.Filled, triggeredTrade.Trade.TriggeredExternalId);
					
					conn.Execute("UPDATE TbTrade SET LinkedOrderId = ? WHERE TradeId = ?",
						triggeredTrade.Trade.TriggeredExternalId, triggeredTrade.Trade.TradeId);
				}
			}
		}

		/// <summary>
		/// When a message reports a partial close, earlier Opened and Filled chat rows for that
		/// trade are flagged IsPartClosed, with one statement per status.
		/// </summary>
		private static void UpdatePartClosedTrades(SQLiteConnection conn, IEnumerable<DeTradeMsg> tradeMsgs)
		{
			foreach(var msg in tradeMsgs)
			{
				if (msg.TradeUpdateStatus == Enums.EnuTradeStatus.PartialClosed)
				{
					conn.Execute("UPDATE TbChatMsg SET IsPartClosed = 1 WHERE TradeID = ? AND TradeUpdateStatus = ?", msg.Trade.TradeId, Enums.EnuTradeStatus.Opened);
					conn.Execute("UPDATE TbChatMsg SET IsPartClosed = 1 WHERE TradeID = ? AND TradeUpdateStatus = ?", msg.Trade.TradeId, Enums.EnuTradeStatus.Filled);
				}
			}
		}

		/// <summary>
		/// On a close, the realised profit or loss is copied onto the trade's earlier Opened,
		/// Filled and Amended chat rows.
		/// </summary>
		private static void UpdateClosedTradesPnL(SQLiteConnection conn, IEnumerable<DeTradeMsg> tradeMsgs)
		{
			foreach (var msg in tradeMsgs)
			{
				if (msg.TradeUpdateStatus == Enums.EnuTradeStatus.Closed)
				{
					conn.Execute("UPDATE TbChatMsg SET RealisedProfitOrLoss = ? WHERE TradeID = ? AND (TradeUpdateStatus = ? OR TradeUpdateStatus = ? OR TradeUpdateStatus = ?)", 
						msg.Trade.RealisedProfitOrLoss, msg.Trade.TradeId, Enums.EnuTradeStatus.Opened, Enums.EnuTradeStatus.Filled, Enums.EnuTradeStatus.Amended);
				}
			}
		}
	}
}
