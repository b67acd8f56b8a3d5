/*
 * Subscribes to price updates by id as an observable, and unsubscribes by id asynchronously.
 */
using Obberio.Domain.DomainEntities;
using System;
using System.Threading.Tasks;

namespace Obberio.Domain
{
    public interface ICategoryPriceStream
    {
        IObservable<PriceUpdateModel> Subscribe(string id);

        Task Unsubscribe(string id);
    }
}
