/*
 * Adds comparer-based placement to the silent mergeable collection: AddSorted and UpdateSorted
 * write straight to the inner list at the sorted place, AddRange appends and then raises one
 * Reset, and Sort reorders in place. Only AddRange raises an event, so after the other methods
 * callers finish with RaiseReset.
 */
using System;
using System.Collections.Generic;
using Obberio.UI.Core.Views.Groups.Chat;

namespace Obberio.UI.Core.Collections
{
    public class MergebleSortableObservableCollection<T>: MergebleObservableCollection<T>
    {
        private readonly IComparer<T> _comparer;

        public MergebleSortableObservableCollection(IComparer<T> comparer)
        {
            _comparer = comparer;
        }
        public MergebleSortableObservableCollection(IEnumerable<T> collection, IComparer<T> comparer) :base(collection)
        {
            _comparer = comparer;
        }

        public void AddSorted(T item)
        {

            int index = 0;
            // Stops at the first item not less than the new one, so a new item goes before its
            // equals: with keys 1, 3, 5, inserting 3 lands at index 1.
            while (index < Items.Count && _comparer.Compare(Items[index], item) < 0)
            {
                index++;
            }

            Items.Insert(index, item);
        }

        public void UpdateSorted(T item)
        {

            // The item must already be present; otherwise IndexOf, which uses default equality,
            // returns -1 and RemoveAt throws ArgumentOutOfRangeException.
            var index = Items.IndexOf(item);

            // Taking the item out first lets the same scan as AddSorted find its new place after
            // its sort key changed.
            Items.RemoveAt(index);

            int insertIndex = 0;
            while (insertIndex < Items.Count && _comparer.Compare(Items[insertIndex], item) < 0)
            {
                insertIndex++;
            }

            Items.Insert(insertIndex, item);
        }
        public void AddRange(T[] items)
        {

            foreach (var t in items)
                Items.Add(t);

            RaiseReset();
        }

        /// <summary>
        /// The cast holds for the List&lt;T&gt; that these constructors give the base class;
        /// List.Sort is not stable, so items that compare equal may trade places.
        /// </summary>
        public void Sort()
        {
            ((List<T>)Items).Sort(_comparer);

        }
    }
}
