using System.Collections.Generic;
using System.Linq;
using Obberio.Domain.Queries;
using Obberio.UI.Core.Models;

namespace Obberio.UI.Core.Extensions
{
    public static class FeedModelExtensions
    {
        /// <summary>
        /// Points each market event at the market of the linked execution provider; events whose
        /// market it does not support keep their name but lose the market id. Only market events
        /// are returned.
        /// </summary>
        public static List<FeedEventModel> MapToExecutionProvider(this IEnumerable<FeedEventModel> feedEvents, IMarketMatchesQuery marketMatchesQuery)
        {
            var events = feedEvents.OfType<IMarketEvent>().ToArray();
            var matches = marketMatchesQuery.Get(events.Select(x => (x.MarketId, x.MarketName)).ToArray()).ToArray();
            foreach (var e in events)
            {
                var match = matches.FirstOrDefault(x => x.interestedMarketId == e.MarketId);
                e.MarketId = match.isSupported ? match.externalMarketId : null;
                e.MarketName = match.isSupported ? match.externalMarketId : e.MarketName;
            }
            return events.Cast<FeedEventModel>().ToList();
        }
    }
}
