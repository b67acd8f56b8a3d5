/*
 * Narrows a user's feed to the Closed, PartClosed, HitStop, HitLimit, MarketExpiryClosed and
 * MarginCallClosed events, and leaves paging and caching to UserFeedQuery.
 */
using Akavache;
using Obberio.Domain.Queries;
using Obberio.Domain.Rpc;
using System;

namespace Obberio.UI.Core.Queries
{
    public class UserClosedTradesQuery : UserFeedQuery, IUserClosedTradesQuery
    {
        public UserClosedTradesQuery(IObjectBlobCache cache, IObberioHttpClientFactory httpClientFactory, IMarketMatchesQuery marketMatchesQuery) 
            : base(cache, httpClientFactory, marketMatchesQuery)
        {
        }

        /// <summary>
        /// Up asks for events after fromTimestamp, oldest first, and Down asks for events before
        /// it, newest first. For Down the tail reads "EventTimeUtc lt
        /// &lt;timestamp&gt;&amp;$top=20&amp;$orderby=EventTimeUtc desc", with the timestamp in
        /// round-trip "o" format and 20 taken from pageSize.
        /// </summary>
        protected override string GetUri(string userId, Views.Direction direction, DateTime fromTimestamp)
        {
            var order = direction == Views.Direction.Up ? "gt" : "lt";
            var ascDesc = direction == Views.Direction.Up ? "asc" : "desc";
            var uri = $"api/users/{userId}/feed?" +
                $"$filter=UserId eq '{userId}' and " +
                $"(EventDescription eq '{EventDescription.Closed}' or " +
                $"EventDescription eq '{EventDescription.PartClosed}' or " +
                $"EventDescription eq '{EventDescription.HitStop}' or " +
                $"EventDescription eq '{EventDescription.HitLimit}' or " +
                $"EventDescription eq '{EventDescription.MarketExpiryClosed}' or " +
                $"EventDescription eq '{EventDescription.MarginCallClosed}') and " +
                $"EventTimeUtc {order} {fromTimestamp:o}&" +
                $"$top={pageSize}&$orderby=EventTimeUtc {ascDesc}";
            return uri;
        }
    }
}
