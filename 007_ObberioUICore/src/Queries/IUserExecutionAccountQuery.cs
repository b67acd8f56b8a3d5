/*
 * Declares an async lookup of a user's TradingAccountModel by user id.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core.Queries
{
    public interface IUserExecutionAccountQuery
    {
        Task<Domain.DomainEntities.TradingAccountModel> Get(string userId);
    }
}
