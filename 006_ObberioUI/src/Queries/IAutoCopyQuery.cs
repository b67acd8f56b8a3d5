/*
 * Observes the AutoCopyModel for one pair of copier and strategy ids; an IObservable can push more
 * than one value.
 */
using System;
using Obberio.UI.Models;

namespace Obberio.UI.Queries;

public interface IAutoCopyQuery
{
    IObservable<AutoCopyModel> Get(int copierId, int strategyId);
}
