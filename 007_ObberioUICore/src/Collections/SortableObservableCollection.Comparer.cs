/*
 * An ObservableCollection kept in the order of a given comparer. AddSorted inserts at the sorted
 * place and raises an Add event with its index. AddRange appends without sorting and raises a
 * Reset. Sort moves items one by one into comparer order, raising a Move event for each item out
 * of place.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace Obberio.UI.Core.Collections
{
    public class SortableObservableCollection<T> : ObservableCollection<T>
    {
        private readonly IComparer<T> _comparer;
        public SortableObservableCollection(IEnumerable<T> collection, IComparer<T> comparer) : base(collection)
        {
            _comparer = comparer;
        }

        public void AddSorted(T item)
        {
            int index = 0;
            while (index < Items.Count && _comparer.Compare(Items[index], item) < 0)
            {
                index++;
            }

            Items.Insert(index, item);
            var addChg = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, index);
            OnCollectionChanged(addChg);
        }

        public void AddRange(T[] items)
        {

            foreach (var t in items)
                Items.Add(t);

            RaiseReset();
        }

        public void Sort()
        {
            // Sorting a copy leaves the live list untouched until the Move calls, each of which
            // notifies views.
            var sortableList = Items.ToList();
            sortableList.Sort(_comparer);

            // Example: C, A, B sorts to A, B, C; step 0 moves A from 1 to 0, giving A, C, B; step
            // 1 moves B from 2 to 1; C is then in place, so two Move events.
            for (int i = 0; i < sortableList.Count; i++)
            {
                var index = Items.IndexOf(sortableList[i]);
                if (index != i)
                {
                    Move(index, i);
                }
            }

        }


        //refresh all
        public void RaiseReset()
        {
            var args = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);
            OnCollectionChanged(args);
        }
    }
}
