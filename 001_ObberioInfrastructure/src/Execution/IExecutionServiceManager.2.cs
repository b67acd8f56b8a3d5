/*
 * Declares asynchronous start and stop operations for an execution service.
 */
using System.Threading.Tasks;

namespace Obberio.Infrastructure.Execution
{
	public interface IExecutionServiceManager
	{
		public Task Start();

		public Task Stop();
	}
}
