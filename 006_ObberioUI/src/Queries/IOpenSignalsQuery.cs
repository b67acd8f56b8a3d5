/*
 * Supplies signal models between two timestamps as an observable of sequences.
 */
using Obberio.UI.Models;

namespace Obberio.UI.Queries;

public interface IOpenSignalsQuery
{
    IObservable<IEnumerable<SignalModel>> Get(DateTime startTimestamp, DateTime endTimestamp);
}
