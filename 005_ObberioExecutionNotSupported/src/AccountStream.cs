/*
 * Supplies an account stream that emits one empty AccountModel and then completes, with no further
 * updates.
 */
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Streaming;
using System;
using System.Reactive.Linq;

namespace Obberio.Execution.NotSupported
{
    public class AccountStream : IAccountStream
    {
        public IObservable<AccountModel> Subscribe()
        {
            return Observable.Return(new AccountModel());
        }
    }
}
