/*
 * Declares account return history as an observable sequence of AccountReturnHistoryModel, looked
 * up either by user id or by user name.
 */
using System.Collections.Generic;
using Obberio.Domain;

namespace Obberio.UI.Core.Queries
{
    public interface IAccountReturnHistoryQuery
    {
        System.IObservable<IEnumerable<AccountReturnHistoryModel>> GetByUserId(string userId);
        System.IObservable<IEnumerable<AccountReturnHistoryModel>> GetByUserName(string userName);
    }
}
