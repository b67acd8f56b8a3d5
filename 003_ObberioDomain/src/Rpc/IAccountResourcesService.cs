/*
 * Fetches the account's resources model in one asynchronous call.
 */
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;

namespace Obberio.Domain.Rpc
{
    public interface IAccountResourcesService
    {
        Task<AccountResourcesModel> GetAsync();
    }
}
