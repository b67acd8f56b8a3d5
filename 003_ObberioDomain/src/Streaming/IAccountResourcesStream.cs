/*
 * Exposes account resource updates as an observable returned by Subscribe.
 */
using System;
using System.Reactive;
using Obberio.Domain.DomainEntities;

namespace Obberio.Domain.Streaming
{
    public interface IAccountResourcesStream
    {
        IObservable<AccountResourcesModel> Subscribe();
    }
}
