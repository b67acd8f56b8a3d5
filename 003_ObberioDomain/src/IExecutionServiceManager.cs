using System.Threading.Tasks;

namespace Obberio.Domain
{
	/// <summary>
	/// Starts and stops the background services that carry out trades.
	/// </summary>
	public interface IExecutionServiceManager
	{
		/// <summary>
		/// Starts execution services
		/// </summary>
		Task Start();

		/// <summary>
		/// Stops execution services
		/// </summary>
		Task Stop();
	}
}
