/*
 * Fulfils the category price stream contract without any price data: subscribing gives nothing and
 * unsubscribing does nothing.
 */
using Obberio.Domain;
using Obberio.Domain.DomainEntities;
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace Obberio.Execution.MT5.Stream
{
    class CategoryPriceStream : ICategoryPriceStream
    {
        public IObservable<PriceUpdateModel> Subscribe(string id)
        {
            // The returned observable completes immediately and emits no updates, whatever id is
            // passed.
            return Observable.Empty<PriceUpdateModel>();
        }

        public Task Unsubscribe(string categoryId)
        {
            return Task.CompletedTask;
        }
    }
}
