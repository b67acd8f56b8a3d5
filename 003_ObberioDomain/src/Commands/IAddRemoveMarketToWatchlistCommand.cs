using System.Threading.Tasks;

namespace Obberio.Domain.Commands
{
	/// <summary>
	/// Contract for Add/Remove Market to Watchlist Command
	/// </summary>
	public interface IAddRemoveMarketToWatchlistCommand
    {
		/// <summary>
		/// Executes the add/remove watchlist request
		/// </summary>
		/// <param name="marketId">The market to add</param>
		/// <param name="isInWatchlist">The state of the market</param>
		Task Execute(string marketId, bool isInWatchlist);
	}
}
