/*
 * Queries copier and strategy links from either side: one method is keyed by copier id, the other
 * by strategy id, and each observes a collection.
 */
using System;
using System.Collections.Generic;
using Obberio.Domain.DomainEntities;

namespace Obberio.UI.Queries;

public interface ISignalsCopiersQuery
{
    IObservable<IEnumerable<CopierStrategyModel>> GetCopiersStrategies(int copierId);
    IObservable<IEnumerable<StrategyCopierModel>> GetStrategyCopiers(int strategyId);
}
