/*
 * An ObservableCollection whose insert, remove and move change the list without raising
 * CollectionChanged or PropertyChanged, so callers can make many edits and then announce them all
 * with one Reset through RaiseReset.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Obberio.UI.Core.Collections
{
    public class MergebleObservableCollection<T> : ObservableCollection<T>
    {
        public MergebleObservableCollection()
        {
        }

        public MergebleObservableCollection(IEnumerable<T> collection) : base(collection)
        {
        }

        protected override void InsertItem(int index, T item)
        {
            CheckReentrancy();

            Items.Insert(index, item);
        }

        protected override void MoveItem(int oldIndex, int newIndex)
        {
            CheckReentrancy();

            var item = this[oldIndex];
            // Goes through the overridden, silent RemoveItem and InsertItem, so a Move raises no
            // event either.
            RemoveItem(oldIndex);
            InsertItem(newIndex, item);
        }
        protected override void RemoveItem(int index)
        {
            CheckReentrancy();

            var item = this[index];
            Items.RemoveAt(index);
        }

        //refresh all
        public void RaiseReset()
        {
            // Reset tells bound views to reread the whole list, the only notice they get of the
            // silent edits.
            var args = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);
            OnCollectionChanged(args);
        }

    }
}
