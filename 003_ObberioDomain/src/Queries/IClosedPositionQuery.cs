/*
 * Emits closed positions as trade item models, as a collection on each emission.
 */
using System;
using System.Collections.Generic;
using Obberio.Domain.DomainEntities;

namespace Obberio.Domain.Queries
{
    public interface IClosedPositionQuery
    {
        IObservable<IEnumerable<TradeItemModel>> Get();
    }
}
