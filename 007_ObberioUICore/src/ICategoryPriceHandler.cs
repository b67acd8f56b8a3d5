/*
 * Declares a per-category price feed: Subscribe takes a category id, updates arrive through the
 * PriceUpdates observable, and Unsubscribe takes no argument.
 */
using System;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;

namespace Obberio.UI.Core
{
    public interface ICategoryPriceHandler
    {
        IObservable<PriceUpdateModel> PriceUpdates { get; }
        Task Subscribe(string categoryId);
        Task Unsubscribe();
    }
}
