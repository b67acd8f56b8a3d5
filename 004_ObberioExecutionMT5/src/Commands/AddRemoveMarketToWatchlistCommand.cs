/*
 * Fulfils both the watchlist add/remove and the watchlist-create command contracts with no side
 * effects: each Execute completes at once.
 */
using Obberio.Domain.Commands;
using System.Threading.Tasks;

namespace Obberio.Execution.MT5.Commands
{
    class AddRemoveMarketToWatchlistCommand : IAddRemoveMarketToWatchlistCommand, ICreateWatchlistCommand
    {
        public Task Execute(string marketId, bool isInWatchlist)
        {
            return Task.CompletedTask;
        }

        public Task<string> Execute()
        {
            // Creating a watchlist yields an empty string as its identifier.
            return Task.FromResult(string.Empty);
        }
    }
}
