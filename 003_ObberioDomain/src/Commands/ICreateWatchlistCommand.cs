using System.Threading.Tasks;

namespace Obberio.Domain.Commands
{
	/// <summary>
	/// Contract for Create Watchlist Command
	/// </summary>
	public interface ICreateWatchlistCommand
	{
		/// <summary>
		/// Executes the create watchlist request
		/// </summary>
		Task<string> Execute();
	}
}
