using Obberio.Domain.Commands;

namespace Obberio.Execution.MT4.Commands;

/// <summary>
/// The market screen's watchlist toggle for an MT4 account, as MT5's: the broker keeps no watchlist, so the
/// request changes nothing.
/// </summary>
internal class AddRemoveMarketToWatchlistCommand : IAddRemoveMarketToWatchlistCommand
{
    public Task Execute(string marketId, bool isInWatchlist) => Task.CompletedTask;
}
