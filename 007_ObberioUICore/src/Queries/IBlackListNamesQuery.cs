/*
 * Declares one check: whether a given name counts as blacklisted.
 */
namespace Obberio.UI.Core.Queries
{
    public interface IBlackListNamesQuery
    {
        bool IsBlackListed(string name);
    }
}
