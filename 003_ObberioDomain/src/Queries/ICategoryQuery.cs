using System;
using System.Collections.Generic;
using Obberio.Domain.DomainEntities;

namespace Obberio.Domain.Queries
{
    public interface ICategoryQuery
    {
        /// <summary>
        /// Emits the market categories under the given parent (all top-level ones for null) as one
        /// sequence.
        /// </summary>
        IObservable<IEnumerable<MarketCategoryModel>> Get(string parentId);
    }
}
