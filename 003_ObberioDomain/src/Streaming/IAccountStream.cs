/*
 * Defines a source that hands out an observable stream of AccountModel values.
 */
using System;
using Obberio.Domain.DomainEntities;

namespace Obberio.Domain.Streaming
{
    public interface IAccountStream
    {
        IObservable<AccountModel> Subscribe();
    }
}
