/*
 * Fetches the account model through an observable, with no arguments.
 */
using System;
using Obberio.Domain.DomainEntities;

namespace Obberio.Domain.Queries
{
    public interface IAccountQuery
    {
        IObservable<AccountModel> Get();
    }
}
