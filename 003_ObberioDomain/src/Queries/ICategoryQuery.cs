using System;
using System.Collections.Generic;
using Obberio.Domain.DomainEntities;

namespace Obberio.Domain.Queries
{
    public interface ICategoryQuery
    {
        /// <summary>
        /// Emits the full set of market categories as one sequence.
        /// </summary>
        IObservable<IEnumerable<MarketCategoryModel>> Get();
    }
}
