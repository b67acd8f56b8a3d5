/*
 * Declares a factory that builds an ILinkableExecutionAccountsQuery from the
 * ExecutionProviderModel passed in.
 */
using Obberio.Domain.Queries;
using Obberio.UI.Core.Models;
using Obberio.UI.Models;

namespace Obberio.UI.Core.Bootstrapper
{
    public interface ILinkableExecutionAccountsQueryFactory
    {
        ILinkableExecutionAccountsQuery Create(ExecutionProviderModel executionProvider);
    }
}
