/*
 * Serves one page of a group's chat messages as an observable that first emits the page already
 * stored in the local repository and then the same page after a refresh from the server. The
 * refresh requests the page from the group messages endpoint and parses it into chat items. It
 * converts each item through a visitor, expanding join items into event messages, hands the
 * results to the sync command, and then reads the local page again. A failing local read is
 * skipped silently, while a failing refresh reaches subscribers as an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Obberio.Chat;
using Obberio.Chat.Extensions;
using Obberio.Chat.Rpc;
using Obberio.Domain.DomainEntities.GroupChat;
using Obberio.Domain.DomainEntities.GroupChat.Interfaces;
using Obberio.Domain.Logging;
using Obberio.Domain.Rpc;
using Obberio.Repository.SqliteDb;
using Obberio.UI.Core.Commands;
using Obberio.Domain.Enums;
using System.Runtime.CompilerServices;
using System.Reactive.Threading.Tasks;
using System.Reactive.Subjects;

namespace Obberio.UI.Core.Queries
{
    public class GroupChatMessagesQuery : IGroupChatMessagesQuery
    {
        private readonly ISyncGroupMessagesCommand syncGroupMessagesCommand;
        private readonly IDbManager dbManager;
        private readonly IGroupMessagesChatItemParser groupMessagesParser;
        private readonly IObberioHttpClientFactory obberioHttpClientFactory;
        private readonly IDebugLogger debugLogger;

        public GroupChatMessagesQuery(
            ISyncGroupMessagesCommand syncGroupMessagesCommand,
            IDbManager dbManager,
            IGroupMessagesChatItemParser groupMessagesParser,
            IObberioHttpClientFactory obberioHttpClientFactory,
            IDebugLogger debugLogger)
        {
            this.syncGroupMessagesCommand = syncGroupMessagesCommand;
            this.dbManager = dbManager;
            this.groupMessagesParser = groupMessagesParser;
            this.obberioHttpClientFactory = obberioHttpClientFactory;
            this.debugLogger = debugLogger;
        }

        /// <summary>
        /// Both functions capture the same arguments, so the refreshed emission covers the same
        /// page window as the stored one; neither runs until the returned observable is subscribed.
        /// </summary>
        public IObservable<IEnumerable<IChatItem>> GetByGroupId(string groupId, DateTime fromTimestamp, ScrollDirection direction, int pageSize)
        {
            Func<Task<IEnumerable<IChatItem>>> getFunc = () => dbManager.Uw.ChatMsgRepo.GetChatEntries(groupId, fromTimestamp, direction, pageSize);
            Func<Task<IEnumerable<IChatItem>>> fetchFunc = () => GetRemoteMessages(groupId, fromTimestamp, direction, pageSize);

            return GetAndFetchLatest(getFunc, fetchFunc);
        }

        /// <summary>
        /// Returns the page re-read from the local repository rather than the server response, so
        /// the second emission shows the stored result of the merge.
        /// </summary>
        private async Task<IEnumerable<IChatItem>> GetRemoteMessages(string groupId, DateTime fromTimestamp, ScrollDirection direction, int pageSize)
        {
            await SyncRemoteMessages(groupId, fromTimestamp, direction, pageSize);
            return await dbManager.Uw.ChatMsgRepo.GetChatEntries(groupId, fromTimestamp, direction, pageSize);
        }

        /// <summary>
        /// A failing local read becomes a (null, false) tuple that SelectMany drops, so nothing is
        /// emitted for it and Concat still moves on to the fetch; fetch errors are not caught.
        /// Concat starts the fetch only after the local read completes, and the shared
        /// ReplaySubject with RefCount lets late subscribers receive values already emitted.
        /// </summary>
        private IObservable<IEnumerable<IChatItem>> GetAndFetchLatest(Func<Task<IEnumerable<IChatItem>>> getFunc, Func<Task<IEnumerable<IChatItem>>> fetchFunc)
        {
            var fetch = Observable.Defer(() => Observable.FromAsync(fetchFunc));
            return Observable.Concat(
                    Observable.FromAsync(getFunc).Select(x => Tuple.Create(x, true)).Catch(Observable.Return(Tuple.Create((IEnumerable<IChatItem>)null, false)))
                        .SelectMany(x => x.Item2 ? Observable.Return(x.Item1) : Observable.Empty<IEnumerable<IChatItem>>()),
                    fetch)
                .Multicast(new ReplaySubject<IEnumerable<IChatItem>>())
                .RefCount();
        }

        /// <summary>
        /// Every converted item is tagged with a set holding only this group id; an exception from
        /// GetChatItems is not caught here and fails the refresh.
        /// </summary>
        private async Task SyncRemoteMessages(string groupId, DateTime fromTimestamp, ScrollDirection direction, int pageSize)
        {
            var chatItems = await GetChatItems(groupId, fromTimestamp, direction, pageSize);
            var entries = ProcessChatItems(chatItems.ToList()).Select(item =>
            {
                return new DeChatEntry(new HashSet<string> { groupId }, item);
            }).ToList();
            await syncGroupMessagesCommand.Execute(entries).ConfigureAwait(false);
        }

        private List<IChatItem> ProcessChatItems(List<ChatItem> messages)
        {
            var parser = new GroupGroupChatsFromServerVisitor();
            if (messages == null) return new List<IChatItem>();
            // Capacity matches the message count, but join items can expand into several entries,
            // so the list may still grow.
            var entries = new List<IChatItem>(messages.Count);

            foreach (var message in messages)
            {
                // Each message is converted inside its own try, so one that throws is logged and
                // skipped while the rest of the page is still stored.
                try
                {
                    ProcessChatItem(entries, message, parser);
                }
                catch (Exception ex)
                {
                    debugLogger.WriteLine(ex.Message);
                }
            }
            return entries;
        }

        private void ProcessChatItem(List<IChatItem> entries, ChatItem m, IChatItemVisitor<IChatItem> visitor)
        {
            var entry = m?.Accept(visitor);
            if (entry == null)
            {
                // Only exact JoinChatItem instances are expanded when the visitor returns null,
                // because GetType is compared directly instead of testing the type with is; any
                // other null result, including a null message, adds nothing.
                if (m?.GetType() == typeof(JoinChatItem))
                {
                    var joinChatMessages = GetJoinChatMessages(m as JoinChatItem);
                    if (joinChatMessages != null)
                    {
                        entries.AddRange(joinChatMessages.Where(j => j != null));
                    }
                }
            }
            if (entry == null) return;
            entries.Add(entry);
        }

        private static List<DeEventMsg> GetJoinChatMessages(JoinChatItem item)
        {
            if (item == null) return null;

            // A failed conversion returns null, which ProcessChatItem treats as nothing to add.
            try
            {
                return item.ToDeEventMsg().Where(m => m != null).ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }

        private async Task<IEnumerable<ChatItem>> GetChatItems(string groupId, DateTime fromTimestamp, ScrollDirection direction, int pageSize)
        {
            try
            {
                // Scrolling down the newest-first chat asks for entries strictly older than the
                // timestamp, and any other direction asks for strictly newer ones. Both are newest first, capped at
                // pageSize.
                var filterDirection = direction == ScrollDirection.Down ? "lt" : "gt";
                var pageEndpoint = $"api/groups/{groupId}/messages?$filter=EventTimeUtc {filterDirection} {fromTimestamp:o}&$top={pageSize}&$orderby=EventTimeUtc desc";

                using (var response = await obberioHttpClientFactory.Create().GetAsync(pageEndpoint))
                {
                    // A non-success status throws here and lands in the catch below, so callers
                    // get a ChatAdapterException naming the group with the original error inside.
                    response.EnsureSuccessStatusCode();

                    var content = await response.Content.ReadAsStringAsync();

                    return groupMessagesParser.Parse(content);
                }
            }
            catch (Exception ex)
            {
                debugLogger.WriteLine(ex.Message);
                throw new ChatAdapterException("Unable to get group items for group " + groupId, ex);
            }
        }
    }
}
