using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;

namespace Obberio.Domain.Queries
{
    public interface ILinkableExecutionAccountsQuery
    {
        /// <summary>
        /// Takes execution account credentials and returns the linkable accounts asynchronously.
        /// </summary>
        Task<IEnumerable<ExecutionAccountModel>> Execute(string username, string password, CancellationToken cancellationToken);
    }
}
