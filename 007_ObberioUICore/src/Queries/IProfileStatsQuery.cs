/*
 * Declares an observable ProfileStatsModel, looked up by user id or by user name.
 */
using Obberio.Domain;

namespace Obberio.UI.Core.Queries
{
    public interface IProfileStatsQuery
    {
        System.IObservable<ProfileStatsModel> GetByUserId(string userId);
        System.IObservable<ProfileStatsModel> GetByUserName(string userName);
    }
}
