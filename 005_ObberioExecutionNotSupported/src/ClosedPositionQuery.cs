/*
 * Answers every closed-position request with one empty collection, emitted once before the
 * observable completes, so callers see no trade history.
 */
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;
using System;
using System.Collections.Generic;
using System.Reactive.Linq;

namespace Obberio.Execution.NotSupported
{
    public class ClosedPositionQuery : IClosedPositionQuery
    {
        public IObservable<IEnumerable<TradeItemModel>> Get()
        {
            return Observable.Return(Array.Empty<TradeItemModel>());
        }
    }
}
