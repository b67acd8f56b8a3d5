/*
 * Provides an observable of trade item batches and an asynchronous call to unsubscribe.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;

namespace Obberio.Domain.Streaming
{
    public interface ITradeStream
    {
        IObservable<IEnumerable<TradeItemModel>> Subscribe();
        Task Unsubscribe();
    }
}
