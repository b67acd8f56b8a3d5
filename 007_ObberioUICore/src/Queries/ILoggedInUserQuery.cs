/*
 * Declares a synchronous getter for the logged-in DeUser.
 */
using Obberio.Domain.DomainEntities;

namespace Obberio.UI.Core.Queries
{
    public interface ILoggedInUserQuery
    {
        DeUser Get();
    }
}
