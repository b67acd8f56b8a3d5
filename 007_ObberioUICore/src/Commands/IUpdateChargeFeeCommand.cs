/*
 * Declares one parameterless asynchronous Execute operation for implementations.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core.Commands
{
    public interface IUpdateChargeFeeCommand
    {
        Task Execute();
    }
}
