/*
 * Declares a query that streams the closed signals falling between a start and an end timestamp.
 */
using System;
using System.Collections.Generic;
using Obberio.UI.Models;

namespace Obberio.UI.Core.Queries
{
    public interface IClosedSignalsQuery
    {
        IObservable<IEnumerable<SignalModel>> Get(DateTime startTimestamp, DateTime endTimestamp);
    }
}
