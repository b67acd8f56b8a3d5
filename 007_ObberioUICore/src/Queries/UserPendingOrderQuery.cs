/*
 * Narrows a user's feed to the Pending and OrderUpdated events, and leaves paging and caching to
 * UserFeedQuery.
 */
using Akavache;
using Obberio.Domain.Queries;
using Obberio.Domain.Rpc;
using System;

namespace Obberio.UI.Core.Queries
{
    public class UserPendingOrderQuery : UserFeedQuery, IUserPendingOrderQuery
    {
        public UserPendingOrderQuery(IObjectBlobCache cache, IObberioHttpClientFactory httpClientFactory, IMarketMatchesQuery marketMatchesQuery)
            : base(cache, httpClientFactory, marketMatchesQuery)
        {

        }

        /// <summary>
        /// Up returns up to pageSize events after fromTimestamp, oldest first. Down returns those
        /// before it, newest first, which is the direction GetList uses for the first page.
        /// </summary>
        protected override string GetUri(string userId, Views.Direction direction, DateTime fromTimestamp)
        {
            string order = direction == Views.Direction.Up ? "gt" : "lt";
            string ascDesc = direction == Views.Direction.Up ? "asc" : "desc";
            var uri = $"api/users/{userId}/feed?" + 
                $"$filter=UserId eq '{userId}' and " + 
                $"(EventDescription eq '{EventDescription.Pending}' or " + 
                $"EventDescription eq '{EventDescription.OrderUpdated}') and " +
                $"EventTimeUtc {order} {fromTimestamp:o}&" +
                $"$top={pageSize}&$orderby=EventTimeUtc {ascDesc}";
            return uri;
        }
    }
}
