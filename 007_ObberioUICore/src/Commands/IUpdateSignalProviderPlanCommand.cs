/*
 * Declares an async command that saves a SignalProviderPlanModel, the type
 * ISignalProviderPlanQuery returns per user.
 */
using System.Threading.Tasks;
using Obberio.UI.Core.Models;

namespace Obberio.UI.Core.Commands
{
    public interface IUpdateSignalProviderPlanCommand
    {
        Task Execute(SignalProviderPlanModel model);
    }
}
