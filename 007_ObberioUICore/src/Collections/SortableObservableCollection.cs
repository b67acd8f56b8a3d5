/*
 * Two ObservableCollections that reorder themselves on Sort by key selectors given at
 * construction: one by a first key and then a second, both ascending, and one by a single key,
 * ascending or descending. Both sort a copy with LINQ, which keeps items with equal keys in their
 * prior order, and then move each item into place with Move, raising a Move event for each item
 * out of place. The single-key one also offers AddSorted, which raises an Add event, and
 * RaiseReset.
 */
namespace Obberio.UI.Core.Collections
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Linq;

    public class SortableObservableCollection<T, TSortKey1, TSortKey2> : ObservableCollection<T>
    {
        private readonly Func<T, TSortKey1> sortByKey1;
        private readonly Func<T, TSortKey2> sortByKey2;

        public SortableObservableCollection(IEnumerable<T> collection, Func<T, TSortKey1> sortByKey1, Func<T, TSortKey2> sortByKey2)
            : base(collection)
        {
            this.sortByKey1 = sortByKey1;
            this.sortByKey2 = sortByKey2;
        }

        public void Sort()
        {
            // ThenBy only decides between items whose first keys are equal.
            var sortableList = this.Items.OrderBy(this.sortByKey1).ThenBy(this.sortByKey2).ToList();
            for (int i = 0; i < sortableList.Count; i++)
            {
                // IndexOf uses default equality and finds the first match; each pass costs a scan,
                // so Sort takes quadratic time in the count.
                var index = this.Items.IndexOf(sortableList[i]);
                if (index != i)
                {
                    this.Move(index, i);
                }
            }
        }
    }

    public class SortableObservableCollection<T, TSortKey1> : ObservableCollection<T>
    {
        private readonly Func<T, TSortKey1> sortByKey1;
        private readonly bool isAscending;

        public SortableObservableCollection(IEnumerable<T> collection, Func<T, TSortKey1> sortByKey1, bool isAscending)
            : base(collection)
        {
            this.sortByKey1 = sortByKey1;
            this.isAscending = isAscending;

        }

        /// <summary>
        /// The insert place follows the comparer passed in, not sortByKey1 or isAscending, so a
        /// caller must pass one that matches the Sort order to keep the list sorted.
        /// </summary>
        public void AddSorted(T item, IComparer<T> comparer = null)
        {
            // Comparer<T>.Default needs T to implement IComparable<T> or IComparable once there
            // are items to compare against.
            if (comparer == null)
                comparer = Comparer<T>.Default;

            int index = 0;
            while (index < Items.Count && comparer.Compare(Items[index], item) < 0)
            {
                index++;
            }

            Items.Insert(index, item);
            var addChg = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, index);
            OnCollectionChanged(addChg);
        }

        public void Sort()
        {
            var sortableList = this.isAscending ? this.Items.OrderBy(this.sortByKey1).ToList() : this.Items.OrderByDescending(this.sortByKey1).ToList();
            for (int i = 0; i < sortableList.Count; i++)
            {
                var index = this.Items.IndexOf(sortableList[i]);
                if (index != i)
                {
                    this.Move(index, i);
                }
            }
        }

        //refresh all
        public void RaiseReset()
        {
            // Reset makes bound views reread the whole list.
            var args = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);
            OnCollectionChanged(args);
        }
    }
}
