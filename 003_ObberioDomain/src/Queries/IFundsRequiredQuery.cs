using System.Threading.Tasks;
using Obberio.Domain.RequestAndResponse;

namespace Obberio.Domain.Queries
{
    public interface IFundsRequiredQuery
    {
        /// <summary>
        /// The funds an instruction would take, or null when unknown.
        /// </summary>
        Task<decimal?> Get(BaseInstructionRequest instructionRequest);
    }
}
