using System.Collections.Generic;
using System.Collections.Specialized;
using Xamarin.CommunityToolkit.ObjectModel;

namespace Obberio.UI.Core.Views.Activity.Groups.Chat
{
    public class InsertableRangeCollection<T>: ObservableRangeCollection<T>
    {
        public void InsertRange(IEnumerable<T> items)
        {
            // Throws if a CollectionChanged handler tries to change the list during notification.
            CheckReentrancy();

            foreach (var i in items)
            {
                // Each item goes to index 0, so the batch ends up reversed: adding a, b, c gives
                // c, b, a above the existing messages.
                Items.Insert(0, i);
            }

            //notification should be set to reset to ensure best UI performance.

            //need to set raise notification manually to use reset notification.

            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
