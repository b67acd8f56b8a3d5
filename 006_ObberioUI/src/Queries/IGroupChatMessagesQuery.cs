/*
 * Requests one page of a group's chat feed. The page starts at fromTimestamp, moves in the given
 * scroll direction and asks for pageSize events. Results arrive as an observable of feed event
 * batches.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Text.Json;
using Obberio.Domain.Enums;
using Obberio.Infrastructure.Services;
using Obberio.UI.Extensions;
using Obberio.UI.Models;
using Obberio.UI.Services;

namespace Obberio.UI.Queries;

public interface IGroupChatMessagesQuery
{
    IObservable<IEnumerable<FeedEventModel>> GetByGroupId(string groupId, DateTime fromTimestamp, ScrollDirection direction, int pageSize);
}
