/*
 * Builds the query that lists a provider's linkable execution accounts. The vendor string picks
 * the implementation, and the provider's code and URL are passed to it.
 */
using System;
using Obberio.Domain.Queries;
using Obberio.Infrastructure.Logging;
using Obberio.UI.Models;
using MT4Queries = Obberio.Execution.MT4.Queries;
using MT5Queries = Obberio.Execution.MT5.Queries;

namespace Obberio.UI.Bootstrapper;

public class LinkableExecutionAccountsQueryFactory : ILinkableExecutionAccountsQueryFactory
{
    /// <summary>
    /// Handed only to the MT4 query, since the MT5 query is built without a logger.
    /// </summary>
    private readonly IDebugLogger debugLogger;

    public LinkableExecutionAccountsQueryFactory(IDebugLogger debugLogger)
    {
        this.debugLogger = debugLogger;
    }

    public ILinkableExecutionAccountsQuery Create(ExecutionProviderModel executionProvider)
    {
        // Unlike the bootstrapper factory, an unknown vendor throws NotSupportedException here,
        // and its message shows the provider code.
        return executionProvider.ExecutionProviderVendor switch
        {
            "MT4" => new MT4Queries.LinkableExecutionAccountsQuery(executionProvider.ExecutionProviderCode, executionProvider.ExecutionProviderUrl, debugLogger),
            "MT5" => new MT5Queries.LinkableExecutionAccountsQuery(executionProvider.ExecutionProviderCode, executionProvider.ExecutionProviderUrl),
            _ => throw new NotSupportedException($"Execution API vendor {executionProvider.ExecutionProviderCode} not supported"),
        };
    }
}
