/*
 * Turns submitted credentials into exactly one linkable execution account without contacting any
 * server. The provider, server and vendor fixed at construction are combined with the caller's
 * username and password.
 */
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Obberio.Execution.NotSupported
{
    public class LinkableExecutionAccountsQuery : ILinkableExecutionAccountsQuery
    {
        private readonly string executionProvider;
        private readonly string server;
        private readonly string vendor;

        public LinkableExecutionAccountsQuery(string executionProvider, string server, string vendor)
        {
            this.executionProvider = executionProvider;
            this.server = server;
            this.vendor = vendor;
        }

        /// <summary>
        /// Returns an already completed task and never reads the token. The username also serves as
        /// the account id, so username "x" yields one account whose AccountId and Username are both
        /// "x".
        /// </summary>
        public Task<IEnumerable<ExecutionAccountModel>> Execute(string username, string password, CancellationToken cancellationToken)
        {
            return Task.FromResult(new[]
            {
                new ExecutionAccountModel
                {
                    ExecutionProvider = executionProvider,
                    AccountId = username,
                    Username = username,
                    Password = password,
                    Vendor = vendor,
                    ExecutionUrl = server
                }
            }.AsEnumerable());
        }
    }
}
