/*
 * Declares an async lookup of a group's displayedTo string, by group id.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core.Queries
{
    public interface IGroupDisplayedToQuery
    {
        Task<string> GetByGroupId(string groupId);
    }
}
