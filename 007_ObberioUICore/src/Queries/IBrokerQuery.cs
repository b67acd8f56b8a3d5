/*
 * Declares broker lookup: one broker by name as a task, or all brokers as an observable.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using Obberio.UI.Core.Models;

namespace Obberio.UI.Core.Queries
{
    public interface IBrokerQuery
    {
        Task<BrokerModel> Get(string broker);
        System.IObservable<IEnumerable<BrokerModel>> GetAll();
    }
}
