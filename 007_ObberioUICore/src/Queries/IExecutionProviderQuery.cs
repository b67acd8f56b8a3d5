/*
 * Declares an async lookup of an ExecutionProviderModel by a provider string.
 */
using Obberio.UI.Core.Models;
using Obberio.UI.Models;
using System.Threading.Tasks;

namespace Obberio.UI.Core.Queries
{
    public interface IExecutionProviderQuery
    {
        Task<ExecutionProviderModel> Get(string executionProvider);
    }
}
