using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;

namespace Obberio.Domain.Queries
{
    public interface ILinkableExecutionAccountsQuery
    {
        /// <summary>
        /// Takes execution account credentials and returns the linkable account asynchronously.
        /// </summary>
        Task<ExecutionAccountModel> Execute(string username, string password);
    }
}
