/*
 * Declares an async command that updates a user's suitability from a ProfileBindingModel.
 */
using System.Threading.Tasks;
using Obberio.UI.Core.Models;
using Obberio.UI.Models;

namespace Obberio.UI.Core.Commands
{
    public interface IUpdateSuitabilityCommand
    {
        Task Execute(string userId, ProfileBindingModel model);
    }
}
