/*
 * Rewrites market events in a feed so their market ids refer to the execution provider's markets.
 */
using Obberio.Domain.Enums;
using Obberio.Domain.Queries;
using Obberio.UI.Models;
using IMarketEvent = Obberio.UI.Core.Models.IMarketEvent;

namespace Obberio.UI.Extensions;

internal static class FeedModelExtensions
{
    /// <summary>
    /// Only items implementing IMarketEvent are kept; the rest are dropped. One query looks up all
    /// their market ids at once, then each event gets the matched external id when supported, or a
    /// null MarketId when not. The passed events are modified, not copied.
    /// </summary>
    public static List<FeedEventModel> MapToExecutionProvider(this IEnumerable<FeedEventModel> feedEvents, IMarketMatchesQuery marketMatchesQuery)
    {
        var filter = feedEvents.OfType<IMarketEvent>().Select(x => (x.MarketId, x.MarketName)).ToArray();
        var marketMatches = marketMatchesQuery.Get(filter);

        var result = feedEvents.OfType<IMarketEvent>().ToArray().Select(f =>
        {
            var match = marketMatches.FirstOrDefault(x => x.interestedMarketId == f.MarketId);
            var marketId = match.externalMarketId;
            var isSupported = match.isSupported;

            f.MarketId = isSupported ? marketId : null;
            f.MarketName = isSupported ? marketId : f.MarketName;

            return f;

        }).Cast<FeedEventModel>().Where(m => m != null).ToList();

        return result;
    }
}
