/*
 * Fetches one broker by its string key as a single awaited Task, or observes the collection of all
 * brokers as a stream.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obberio.UI.Models;

namespace Obberio.UI.Queries;

public interface IBrokerQuery
{
    Task<BrokerModel> Get(string broker);
    IObservable<IEnumerable<BrokerModel>> GetAll();
}
