/*
 * Declares an observable DrawdownModel, looked up by user id or by user name.
 */
using Obberio.Domain;

namespace Obberio.UI.Core.Queries
{
    public interface IDrawdownQuery
    {
        System.IObservable<DrawdownModel> GetByUserId(string userId);
        System.IObservable<DrawdownModel> GetByUserName(string userName);
    }
}
