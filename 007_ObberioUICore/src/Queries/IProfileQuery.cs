/*
 * Declares an observable ProfileQuery.UserProfile, looked up by user id or by user name.
 */
using Obberio.Domain;

namespace Obberio.UI.Core.Queries
{
    public interface IProfileQuery
    {
        System.IObservable<ProfileQuery.UserProfile> Get(string userId);
        System.IObservable<ProfileQuery.UserProfile> GetByUserName(string userName);
    }
}
