/*
 * Resolves one ExecutionProviderModel from a string key as a single awaited Task result.
 */
using System.Threading.Tasks;
using Obberio.UI.Models;

namespace Obberio.UI.Queries;

public interface IExecutionProviderQuery
{
    Task<ExecutionProviderModel> Get(string executionProvider);
}
