/*
 * An ObservableRangeCollection that reconciles its contents with a new list in one step. Items
 * missing from the new list are dropped and unmatched new items are appended. The result is
 * optionally sorted, and a single Reset is raised after editing the backing Items list directly.
 */
using MvvmHelpers;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Obberio.UI.Extensions;

using System.ComponentModel;
using System.Linq;

public class ObservableMergeCollection<T> : ObservableRangeCollection<T>
{
    public void Merge(IEnumerable<T> mergeItems, Func<T, T, bool> comparison, IComparer<T> sortComparer)
    {
        // Throws if called from inside a CollectionChanged handler while more than one handler is
        // attached.
        CheckReentrancy();

        // A null input leaves the collection unchanged and raises nothing.
        var merge = mergeItems?.ToList();
        if (merge == null)
            return;

        if (!Items.Any())
        {
            if (sortComparer != null)
                merge.Sort(sortComparer);
            ((List<T>)Items).AddRange(merge);
            RaiseChangeNotificationEvents(NotifyCollectionChangedAction.Reset);
            return;
        }

        // Iterates a copy so removing from Items does not break enumeration; edits to Items raise
        // no events themselves, so one Reset follows them.
        Items.ToList().ForEach(existing =>
        {
            // A matched existing item is kept as the old instance; the incoming equal item does
            // not replace it.
            if (mergeItems.Any(merged => comparison(existing, merged)))
                return;

            Items.Remove(existing);
        });

        merge.ForEach(merged =>
        {
            if (Items.FirstOrDefault(existing => comparison(existing, merged)) == null)
            {
                Items.Add(merged);
            }
        });

        if (sortComparer != null)
        {
            ((List<T>)Items).Sort(sortComparer);
        }
        RaiseChangeNotificationEvents(NotifyCollectionChangedAction.Reset);
    }

    private void RaiseChangeNotificationEvents(NotifyCollectionChangedAction action, List<T> changedItems = null, int startingIndex = -1)
    {
        // Count and Item[] are raised because a Reset alone does not tell property bindings that
        // the count or the indexer changed.
        OnPropertyChanged(new PropertyChangedEventArgs("Count"));
        OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
        if (changedItems == null)
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(action));
        else
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(action, changedItems, startingIndex));
    }
}
