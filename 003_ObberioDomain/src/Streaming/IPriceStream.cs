/*
 * Subscribes to batches of price updates for given market IDs, and unsubscribes from those IDs
 * asynchronously.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;

namespace Obberio.Domain.Streaming
{
    public interface IPriceStream
    {
        IObservable<IEnumerable<PriceUpdateModel>> Subscribe(IEnumerable<string> marketIds);
        Task Unsubscribe(IEnumerable<string> marketIds);
    }
}
