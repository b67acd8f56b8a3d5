/*
 * Prepends a batch of items to an observable collection, raising one reset notification rather
 * than one per item.
 */
using MvvmHelpers;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Obberio.UI.Views.Activity.Groups.Chat;

public class InsertableRangeCollection<T> : ObservableRangeCollection<T>
{
    public void InsertRange(IEnumerable<T> items)
    {
        CheckReentrancy();
        foreach (var item in items)
        {
            // Each item goes to index 0, so inserting a,b,c leaves c,b,a ahead of the existing
            // items.
            this.Items.Insert(0, item);
        }
        OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
    }
}
