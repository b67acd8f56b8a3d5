using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Obberio.UI.Core.Extensions
{
    public static class CollectionExtensions
    {
        /// <summary>
        /// Inserts the item into a collection already in the comparer's order, ahead of the first
        /// element not smaller than it.
        /// </summary>
        public static void AddSorted<T>(this Collection<T> collection, T item, IComparer<T> comparer)
        {
            var index = 0;
            while (index < collection.Count && comparer.Compare(collection[index], item) < 0)
            {
                index++;
            }

            collection.Insert(Math.Min(index, collection.Count), item);
        }
    }
}
