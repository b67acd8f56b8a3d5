using System;
using Obberio.Domain.Queries;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Models;
using Obberio.UI.Models;

namespace Obberio.UI.Core.Bootstrapper
{
    public class LinkableExecutionAccountsQueryFactory : ILinkableExecutionAccountsQueryFactory
    {
        public ILinkableExecutionAccountsQuery Create(ExecutionProviderModel executionProvider)
        {
            switch (executionProvider.ExecutionProviderVendor)
            {
                // The MT4 and MT5 cases come back once 002 and 004 build their LinkableExecutionAccountsQuery.
                // case "MT4":
                //     return new Obberio.Execution.MT4.Queries.LinkableExecutionAccountsQuery(
                //         executionProvider.ExecutionProviderCode,
                //         executionProvider.ExecutionProviderUrl,
                //         executionProvider.ExecutionOffset);
                // case "MT5":
                //     return new Obberio.Execution.MT5.Queries.LinkableExecutionAccountsQuery(
                //         executionProvider.ExecutionProviderCode,
                //         executionProvider.ExecutionProviderUrl,
                //         executionProvider.ExecutionOffset);
                default:
                    throw new NotSupportedException($"Execution API vendor {executionProvider.ExecutionProviderVendor} not supported");
            }
        }
    }
}
