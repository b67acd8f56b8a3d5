/*
 * Observes a StatsModel either by strategy id or by copier id; both methods return the same model
 * type.
 */
using System;
using Obberio.Domain.DomainEntities;

namespace Obberio.UI.Queries;

public interface IStatsQuery
{
    IObservable<StatsModel> GetByStrategyId(int strategyId);
    IObservable<StatsModel> GetByCopierId(int copierId);
}
