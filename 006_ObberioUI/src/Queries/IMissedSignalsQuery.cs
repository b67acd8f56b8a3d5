/*
 * Supplies missed-signal models as an observable of sequences, taking no arguments.
 */
using System;
using System.Collections.Generic;
using Obberio.UI.Models;

namespace Obberio.UI.Queries;

public interface IMissedSignalsQuery
{
    IObservable<IEnumerable<MissedSignalModel>> Get();
}
