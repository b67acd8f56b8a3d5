/*
 * Emits the detail model of one market, looked up by external id.
 */
using System;
using Obberio.Domain.DomainEntities;

namespace Obberio.Domain.Queries
{

    public  interface IMarketDetailQuery
    {
        IObservable<MarketDetailModel> GetByExternalId(string externalId);
    }
}
