/*
 * Declares an async search that returns DiscoverItemModel results for a search term.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using Obberio.UI.Core.Models;

namespace Obberio.UI.Core.Queries
{
    public interface IDiscoverSearchQuery
    {
        Task<IEnumerable<DiscoverItemModel>> Get(string searchTerm);
    }
}
