/*
 * Declares an observable AutoCopyModel for a pair made of a user id and a signal provider user id.
 */
using Obberio.UI.Core.Models;

namespace Obberio.UI.Core.Queries
{
    public interface IAutoCopyQuery
    {
        System.IObservable<AutoCopyModel> Get(string userId, string signalProviderUserId);
    }
}
