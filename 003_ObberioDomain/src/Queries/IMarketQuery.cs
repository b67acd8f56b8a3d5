/*
 * Emits a market's detail for an external id at a named execution provider.
 */
using System;
using Obberio.Domain.DomainEntities;

namespace Obberio.Domain.Queries
{
    public interface IMarketQuery
    {
        IObservable<MarketDetailModel> Get(string externalId, string executionProvider);
    }
}
