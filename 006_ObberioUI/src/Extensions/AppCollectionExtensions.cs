/*
 * Extension helpers for Collection<T> and ObservableRangeCollection<T>: bulk append, insertion at
 * a comparer-ordered position, and removal by predicate. Three comparers order item view models by
 * Name and suit the sorted insert.
 */
using Obberio.UI.Views.Templates;
using Obberio.UI.Core.Views.Templates;
using System;
using System.Collections.Generic;

using System.Collections.ObjectModel;
using System.Linq;

namespace Obberio.UI.Extensions;

public static class AppCollectionExtensions
{
    #region Methods

	/// <summary>
	/// Adds the elements of the specified collection to the end of the <see cref="Collection{T}"/>.
	/// </summary>
	public static Collection<T> AddRange<T>(this Collection<T> collection, IEnumerable<T> items)
	{
	    if (collection == null)
	    {
	        throw new ArgumentNullException("collection");
	    }
	    if (items == null)
	    {
	        throw new ArgumentNullException("items");
	    }

	    foreach (T item in items)
	    {
	        collection.Add(item);
	    }
	    return collection;
	}


    public static void AddSorted<T>(this Collection<T> collection, T item, IComparer<T> comparer)
    {
        int index = 0;
        // The scan is linear and assumes the collection is already sorted by the same comparer.
        // The item goes before the first element that is not less than it, so it lands ahead of
        // equal items. For example, inserting 3 into [1,3,5] stops at index 1 and gives [1,3,3,5].
        while (index < collection.Count && comparer.Compare(collection[index], item) < 0)
            { index++; }
        collection.Insert(Math.Min(index, collection.Count), item);
    }

    public static void RemoveAll<T>(this MvvmHelpers.ObservableRangeCollection<T> collection, Func<T, bool> condition)
    {
        // Walks backwards so that RemoveAt does not shift the indices still to be visited.
        for (int i = collection.Count - 1; i >= 0; i--)
        {
            if (condition(collection[i]))
            {
                collection.RemoveAt(i);
            }
        }
    }

    public static IComparer<CopierItemViewModel> OrderCopierByFullName = Comparer<CopierItemViewModel>.Create((x, y) => x.Name.CompareTo(y.Name));
    public static IComparer<StrategyItemViewModel> OrderStrategyByFullName = Comparer<StrategyItemViewModel>.Create((x, y) => x.Name.CompareTo(y.Name));
    public static IComparer<UserItemViewModel> OrderUserByFullName = Comparer<UserItemViewModel>.Create((x, y) => x.Name.CompareTo(y.Name));

    #endregion
}
