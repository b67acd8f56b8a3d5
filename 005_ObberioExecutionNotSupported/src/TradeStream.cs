/*
 * Offers a trade stream with no trades. Subscribe emits one empty collection and then completes,
 * and Unsubscribe returns a finished task. No subscription state is kept between the two calls.
 */
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Streaming;
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace Obberio.Execution.NotSupported
{
    public class TradeStream : ITradeStream
    {
        public IObservable<IEnumerable<TradeItemModel>> Subscribe()
        {
            return Observable.Return(Array.Empty<TradeItemModel>());
        }

        public Task Unsubscribe()
        {
            return Task.CompletedTask;
        }
    }
}
