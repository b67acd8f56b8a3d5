/*
 * Observable collection that inserts many items at an index while raising one change notification
 * instead of one per item. Items are written into the underlying list directly, then Count, Item[]
 * and a single CollectionChanged are raised.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using MvvmHelpers;

namespace Obberio.UI.Extensions
{
    public class ObservableInsertableCollection<T> : ObservableRangeCollection<T>
    {
        public void InsertRange(IEnumerable<T> collection, int index, NotifyCollectionChangedAction notificationMode = NotifyCollectionChangedAction.Add)
        {
            switch (notificationMode)
            {
                case NotifyCollectionChangedAction.Add:
                case NotifyCollectionChangedAction.Reset:
                    if (collection == null)
                        throw new ArgumentNullException(nameof(collection));
                    // Rejects changes made from inside a CollectionChanged handler when more than
                    // one handler is attached.
                    CheckReentrancy();

                    // insertIndex advances per item so order is kept: inserting [x,y] at 2 into
                    // [a,b,c] gives [a,b,x,y,c].
                    int insertIndex = index;

                    if (notificationMode == NotifyCollectionChangedAction.Reset)
                    {
                        foreach (T i in collection)
                            Items.Insert(insertIndex++, i);

                        OnPropertyChanged(new PropertyChangedEventArgs("Count"));
                        OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
                        OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                        return;
                    }

                    // The items are materialized once, with a List<T> reused as is, so the Add
                    // event can carry them with their starting index.
                    var changedItems = collection is List<T>
                        ? (List<T>)collection
                        : new List<T>(collection);
                    foreach (T i in changedItems)
                        Items.Insert(insertIndex++, i);

                    OnPropertyChanged(new PropertyChangedEventArgs("Count"));
                    OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
                    OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, changedItems, index));

                    break;
                default:
                    throw new ArgumentException("Mode must be either Add or Reset for AddRange.", nameof(notificationMode));
            }
        }
    }
}
