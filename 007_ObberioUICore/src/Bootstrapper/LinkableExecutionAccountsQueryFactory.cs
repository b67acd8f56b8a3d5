/*
 * Builds the query that lists linkable execution accounts for a chosen provider. It picks the MT4
 * or MT5 implementation from the provider's vendor string and passes along the provider's code and
 * URL. The container creates the factory with an Infrastructure debug logger, and only the MT4
 * query receives it.
 */
using System;
using Obberio.Domain.Queries;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Models;
using Obberio.UI.Models;

namespace Obberio.UI.Core.Bootstrapper
{
    public class LinkableExecutionAccountsQueryFactory : ILinkableExecutionAccountsQueryFactory
    {
        private readonly Obberio.Infrastructure.Logging.IDebugLogger debugLogger;

        public LinkableExecutionAccountsQueryFactory(Obberio.Infrastructure.Logging.IDebugLogger debugLogger)
        {
            this.debugLogger = debugLogger;
        }

        public ILinkableExecutionAccountsQuery Create(ExecutionProviderModel executionProvider)
        {
            // A null provider throws NullReferenceException here. Vendor matching is exact, and
            // any other string throws NotSupportedException.
            switch (executionProvider.ExecutionProviderVendor)
            {
                case "MT4":
                    return new Obberio.Execution.MT4.Queries.LinkableExecutionAccountsQuery(
                        executionProvider.ExecutionProviderCode,
                        executionProvider.ExecutionProviderUrl,
                        debugLogger);
                case "MT5":
                    return new Obberio.Execution.MT5.Queries.LinkableExecutionAccountsQuery(
                        executionProvider.ExecutionProviderCode,
                        executionProvider.ExecutionProviderUrl);
                default:
                    throw new NotSupportedException($"Execution API vendor {executionProvider.ExecutionProviderVendor} not supported");
            }
        }
    }
}
