/*
 * Declares an observable SignalProviderPlanModel for the given user id.
 */
using Obberio.UI.Core.Models;

namespace Obberio.UI.Core.Queries
{
    public interface ISignalProviderPlanQuery
    {
        System.IObservable<SignalProviderPlanModel> Get(string userId);
    }
}
