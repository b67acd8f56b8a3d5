/*
 * Narrows a user's feed to the Open, UpdatedStop, UpdatedLimit, Remaining and Triggered events,
 * and leaves paging and caching to UserFeedQuery.
 */
using Akavache;
using Obberio.Domain.Queries;
using Obberio.Domain.Rpc;
using System;

namespace Obberio.UI.Core.Queries
{
    public class UserOpenTradesQuery : UserFeedQuery, IUserOpenTradesQuery
    {
        public UserOpenTradesQuery(IObjectBlobCache cache, IObberioHttpClientFactory httpClientFactory, IMarketMatchesQuery marketMatchesQuery)
            : base(cache, httpClientFactory, marketMatchesQuery)
        {
        }

        /// <summary>
        /// Paging matches the other feed queries: Up asks for events after fromTimestamp in
        /// ascending time, and Down asks for events before it in descending time, capped at
        /// pageSize. Only the event filter differs.
        /// </summary>
        protected override string GetUri(string userId, Views.Direction direction, DateTime fromTimestamp)
        {
            string order = direction == Views.Direction.Up ? "gt" : "lt";
            string ascDesc = direction == Views.Direction.Up ? "asc" : "desc";
            var uri = $"api/users/{userId}/feed?" +
                $"$filter=UserId eq '{userId}' and " +
                $"(EventDescription eq '{EventDescription.Open}' or " +
                $"EventDescription eq '{EventDescription.UpdatedStop}' or " +
                $"EventDescription eq '{EventDescription.UpdatedLimit}' or " +
                $"EventDescription eq '{EventDescription.Remaining}' or " +
                $"EventDescription eq '{EventDescription.Triggered}') and " +
                $"EventTimeUtc {order} {fromTimestamp:o}&" +
                $"$top={pageSize}&$orderby=EventTimeUtc {ascDesc}";
            return uri;
        }
    }
}
