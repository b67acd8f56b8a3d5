/*
 * Declares a factory method that produces an ILinkableExecutionAccountsQuery from an
 * ExecutionProviderModel argument.
 */
using Obberio.Domain.Queries;
using Obberio.UI.Models;

namespace Obberio.UI.Bootstrapper;

public interface ILinkableExecutionAccountsQueryFactory
{
    ILinkableExecutionAccountsQuery Create(ExecutionProviderModel executionProvider);
}
