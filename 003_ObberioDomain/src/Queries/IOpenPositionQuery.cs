/*
 * Emits an open trade, found by its id, as a model for editing.
 */
using System;
using Obberio.Domain.DomainEntities;

namespace Obberio.Domain.Queries
{
    public interface IOpenPositionQuery
    {
        IObservable<EditTradeModel> Get(string tradeId);
    }
}
