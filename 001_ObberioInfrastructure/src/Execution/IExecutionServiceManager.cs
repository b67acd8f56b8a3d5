/*
 * Declares read-only support and connection flags, a settable enabled flag, and async Start and
 * Stop.
 */
using System.Threading.Tasks;

namespace Obberio.Infrastructure.Execution
{
    public interface IExecutionServiceManager
    {
        bool IsSupported { get; }
        bool IsConnected { get; }
        bool IsEnabled { get; set; }

        Task Start();

        Task Stop();
    }
}
