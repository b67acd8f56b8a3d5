/*
 * Declares an observable ProfileProfitabilityModel for a user, looked up by user id or by user
 * name.
 */
using Obberio.Domain;

namespace Obberio.UI.Core.Queries
{
    public interface IProfitabilityQuery
    {     
        System.IObservable<ProfileProfitabilityModel> GetByUserId(string userId);
        System.IObservable<ProfileProfitabilityModel> GetByUserName(string userName);
    }
}
