/*
 * Fetches the filter settings of a group asynchronously, by group id.
 */
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities.GroupChat;

namespace Obberio.Domain.Queries
{
    public interface IGroupFiltersQuery
    {
        Task<GroupFilters> GetByGroupId(string groupId);
    }
}
