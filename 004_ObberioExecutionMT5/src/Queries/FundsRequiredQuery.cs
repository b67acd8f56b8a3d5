/*
 * Answers the funds-required question for an instruction request without calculating anything. The
 * connection manager is taken in through the constructor and stored.
 */
using Obberio.Domain.Queries;
using Obberio.Domain.RequestAndResponse;
using Obberio.Execution.MT5.Services;
using System.Threading.Tasks;

namespace Obberio.Execution.MT5.Queries
{
    class FundsRequiredQuery : IFundsRequiredQuery
    {
        private readonly ApiConnectionManager quoteConnectionManager;

        public FundsRequiredQuery(ApiConnectionManager quoteConnectionManager)
        {
            this.quoteConnectionManager = quoteConnectionManager;
        }

        /// <summary>
        /// The request is ignored. The result is always an already-completed task holding null, so
        /// callers must treat a missing value as an answer.
        /// </summary>
        public Task<decimal?> Get(BaseInstructionRequest openInstructionRequest)
        {
            return Task.FromResult<decimal?>(null);
        }
    }

}
