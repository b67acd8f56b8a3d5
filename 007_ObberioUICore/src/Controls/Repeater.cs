/*
 * Builds one child view per item of a bindable collection inside a StackLayout with zero spacing.
 * When SeparatorTemplate is set, a separator view follows each item and the last separator is
 * hidden. Changing ItemTemplate or SeparatorTemplate rebuilds every child. Changing ItemsSource
 * also rebuilds, and if the new source raises collection events the layout subscribes to them.
 * Single-item Add, Remove, Move and Replace events then edit Children in place by turning the item
 * index into a child index, which is doubled when separators exist. Events with several items
 * throw NotSupportedException, and Reset only clears the children.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;
using Obberio.UI.Core.Interactions;
using Obberio.UI.Interactions;
using Xamarin.Forms;

namespace Obberio.UI.Core.Controls
{
    public class Repeater : StackLayout
    {
        /// <summary>
        /// Holds the subscription returned by WeakSubscribe for the current ItemsSource.
        /// ItemsSourceChanged disposes it before making a new one, so only the latest source drives
        /// OnCollectionChanged.
        /// </summary>
        private IDisposable _notifyCollectionChangedSubscription;

        public Repeater()
        {
            // With spacing at zero, any gap between items comes only from the item and separator
            // views themselves.
            Spacing = 0;
        }

        public static readonly BindableProperty SeparatorTemplateProperty =
            BindableProperty.Create(
                propertyName: nameof(SeparatorTemplate),
                returnType: typeof(DataTemplate),
                declaringType: typeof(Repeater),
                defaultValue: default(DataTemplate),
                propertyChanged: SeparatorTemplateChanged);

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(
                propertyName: nameof(ItemTemplate),
                returnType: typeof(DataTemplate),
                declaringType: typeof(Repeater),
                defaultValue: default(DataTemplate),
                propertyChanged: ItemTemplateChanged);

        /// <summary>
        /// The changed callback for this property both repopulates the children and re-subscribes
        /// to collection events. The two template properties only repopulate.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(
                propertyName: nameof(ItemsSource),
                returnType: typeof(IEnumerable),
                declaringType: typeof(Repeater),
                defaultValue: default(IEnumerable),
                propertyChanged: ItemsSourceChanged);

        public IEnumerable ItemsSource
        {
            get
            {
                return (IEnumerable)GetValue(ItemsSourceProperty);
            }
            set
            {
                if (object.Equals(ItemsSource, value))
                {
                    // Return early on equality check. Equality checks get a bad wrap,
                    // but this one is really important
                    return;
                }

                SetValue(ItemsSourceProperty, value);
                OnPropertyChanged(nameof(ItemsSource));
            }
        }

        public DataTemplate ItemTemplate
        {
            get
            {
                return (DataTemplate)GetValue(ItemTemplateProperty);
            }
            set
            {
                if (object.Equals(ItemTemplate, value))
                {
                    // Return early on equality check. Equality checks get a bad wrap,
                    // but this one is really important
                    return;
                }

                SetValue(ItemTemplateProperty, value);
                OnPropertyChanged(nameof(ItemTemplate));
            }
        }

        public DataTemplate SeparatorTemplate
        {
            get
            {
                return (DataTemplate)GetValue(SeparatorTemplateProperty);
            }
            set
            {
                if (object.Equals(SeparatorTemplate, value))
                {
                    // Return early on equality check. Equality checks get a bad wrap,
                    // but this one is really important
                    return;
                }

                SetValue(SeparatorTemplateProperty, value);
                OnPropertyChanged(nameof(SeparatorTemplate));
            }
        }

        /// <summary>
        /// Turns one item into a bound view. A DataTemplateSelector is first resolved to the
        /// template for that specific item, then the content is created and the item becomes its
        /// BindingContext. It returns null for a null item, for a selector that returns no
        /// template, and for content that is not a View, such as a cell. Callers skip the item in
        /// each of these cases.
        /// </summary>
        View ViewFor(DataTemplate dataTemplate, object item)
        {
            if (item == null)
                return null;

            if (dataTemplate is DataTemplateSelector selector)
                dataTemplate = selector.SelectTemplate(item, this);

            if (dataTemplate == null)
                return null;

            var content = dataTemplate.CreateContent();
            if (content == null)
                return null;

            if (!(content is View view))
                return null;

            view.BindingContext = item;
            return view;
        }

        // Property Changed Callbacks
        static void ItemTemplateChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is Repeater thisRepeater))
            {
                return;
            }

            // A new template cannot be applied to views that already exist, so every child is
            // rebuilt from the current ItemsSource.
            thisRepeater.InitialPopulation();
        }

        static void ItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is Repeater thisRepeater))
            {
                return;
            }

            thisRepeater.ItemsSourceChanged();
        }

        static void SeparatorTemplateChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is Repeater thisRepeater))
            {
                return;
            }

            thisRepeater.InitialPopulation();
        }

        // Internal Logic
        void ItemsSourceChanged()
        {
            // Run the initial Population based on current items
            InitialPopulation();

            // Unsubscribe from the previous subscription
            if (_notifyCollectionChangedSubscription != null)
            {
                // Disposing the old subscription first keeps a replaced collection's later events
                // from inserting or removing children here.
                _notifyCollectionChangedSubscription.Dispose();
                _notifyCollectionChangedSubscription = null;
            }

            // if the new value is a notiftyCollectionChanaged
            // Add an event handler for when the individual items change
            if (ItemsSource is INotifyCollectionChanged notifier)
            {
                // Only sources implementing INotifyCollectionChanged get live updates. A plain
                // IEnumerable is shown as it was at this moment until ItemsSource or a template
                // changes again.
                _notifyCollectionChangedSubscription =
                    notifier.WeakSubscribe(OnCollectionChanged);
            }
        }

        /// <summary>
        /// Rebuilds all children from the current property values. When ItemsSource or ItemTemplate
        /// is null, it stops after clearing, leaving the layout empty. Null items and items that
        /// produce no View are skipped and get no separator.
        /// </summary>
        void InitialPopulation()
        {
            var children = Children;
            var itemsSource = ItemsSource;
            var itemTemplate = ItemTemplate;
            var separatorTemplate = SeparatorTemplate;
            // Clear out the current Children, in case we're resetting
            SafeClearTarget();

            if (itemsSource == null || itemTemplate == null)
                return;

            // Tracks the separator most recently added so that only that one is hidden after the
            // loop. For items A, B and C the children become A, sep, B, sep, C, sep, with the
            // final sep invisible.
            View lastSeparator = null;

            // Create a new item for everything in ItemsSource
            foreach (var item in itemsSource)
            {
                if (item == null)
                    continue;

                var view = ViewFor(itemTemplate, item);

                if (view == null)
                    continue;

                children.Add(view);

                if (separatorTemplate != null)
                {
                    // The cast requires the separator template to produce a View; any other
                    // content throws InvalidCastException.
                    lastSeparator = (View)separatorTemplate.CreateContent();
                    children.Add(lastSeparator);
                }
            }

            if (lastSeparator != null)
                lastSeparator.IsVisible = false;
        }

        /// <summary>
        /// Empties Children by removing index 0 repeatedly until the count reaches zero.
        /// </summary>
        void SafeClearTarget()
        {
            var children = Children;
            while (children.Count > 0)
            {
                var child = children[0];
                children.RemoveAt(0);
            }
        }

        /// <summary>
        /// Mirrors one collection change onto Children, treating the event's starting indices as
        /// item positions. AddItem, RemoveItem and ReplaceItem convert those positions into child
        /// positions. Reset removes every child and does not rebuild from the items still in the
        /// source.
        /// </summary>
        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            var children = Children;
            var itemTemplate = ItemTemplate;
            var separatorTemplate = SeparatorTemplate;

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    if (e.NewItems.Count != 1)
                    {
                        // This is technically possible, but not going to bother
                        // supporting in the first pass
                        throw new NotSupportedException();
                    }
                    // An added item whose template yields no View is not inserted at all.
                    var view = ViewFor(itemTemplate, e.NewItems[0]);
                    if (view != null)
                    {
                        AddItem(e.NewStartingIndex, view);
                    }
                    break;

                case NotifyCollectionChangedAction.Remove:
                    if (e.OldItems.Count != 1)
                    {
                        // This is technically possible, but not going to bother
                        // supporting in the first pass
                        throw new NotSupportedException();
                    }
                    RemoveItem(e.OldStartingIndex);
                    break;

                case NotifyCollectionChangedAction.Move:
                    if (e.OldItems.Count != 1)
                    {
                        // This is technically possible, but not going to bother
                        // supporting in the first pass
                        throw new NotSupportedException();
                    }
                    // Move reuses the existing view. Removing it at the old position also drops
                    // its separator, and inserting it at the new position creates a fresh
                    // separator.
                    var removed = RemoveItem(e.OldStartingIndex);
                    if (removed != null)
                    {
                        AddItem(e.NewStartingIndex, removed);
                    }
                    break;

                case NotifyCollectionChangedAction.Replace:
                    if (e.NewItems.Count != 1)
                    {
                        // This is technically possible, but not going to bother
                        // supporting in the first pass
                        throw new NotSupportedException();
                    }

                    var inserted = ViewFor(itemTemplate, e.NewItems[0]);
                    if (inserted != null)
                    {
                        // Replace locates the slot through NewStartingIndex.
                        ReplaceItem(e.NewStartingIndex, inserted);
                    }
                    break;

                case NotifyCollectionChangedAction.Reset:
                    SafeClearTarget();
                    break;
            }
        }

        /// <summary>
        /// With separators, each item takes two child slots, so item index n maps to child 2n. For
        /// example, item 2 sits at child 4 and its separator at child 5. After the item is removed,
        /// its separator shifts down into the same slot, so the second RemoveAt at that index
        /// removes it. Whatever child is now last is then hidden, which under this item/separator
        /// pairing is the trailing separator. Returns the removed item view so Move can reinsert
        /// it.
        /// </summary>
        View RemoveItem(int index)
        {
            var children = Children;
            var hasSeparator = SeparatorTemplate != null;

            var itemIndex = index;
            if (hasSeparator)
            {
                // Skip the separator
                itemIndex = itemIndex + index;
            }

            //  Remove both the item and its separator
            var removed = children[itemIndex];
            children.RemoveAt(itemIndex);
            if (hasSeparator)
            {
                children.RemoveAt(itemIndex);

                // Make sure that there's no extra separator
                if (children.Count > 0)
                    children[children.Count - 1].IsVisible = false;
            }

            return removed;
        }

        /// <summary>
        /// Inserts the view at child 2n when separators exist, or at n otherwise, and puts a new
        /// separator right after it. The child just before the insertion point is made visible
        /// first, because it may be the previously hidden trailing separator that now has an item
        /// after it. For example, appending item 3 to three items makes child 5 visible, inserts at
        /// 6 and 7, then hides child 7.
        /// </summary>
        void AddItem(int index, View view)
        {
            var children = Children;
            var separatorTemplate = SeparatorTemplate;
            var hasSeparator = separatorTemplate != null;

            var itemIndex = index;
            if (hasSeparator)
            {
                // Skip the separator
                itemIndex = itemIndex + index;
            }

            if (itemIndex != 0 && hasSeparator)
                children[itemIndex - 1].IsVisible = true;

            children.Insert(itemIndex, view);

            if (hasSeparator)
            {
                // Add in the separator
                var separator = (View)separatorTemplate.CreateContent();
                children.Insert(itemIndex + 1, separator);

                // Re-hides the last child. When appending, that is the new separator; when
                // inserting elsewhere, it is the existing trailing separator.
                children[children.Count - 1].IsVisible = false;
            }
        }

        /// <summary>
        /// Swaps only the item view at child 2n, or at n without separators. The separator next to
        /// it is left untouched.
        /// </summary>
        void ReplaceItem(int index, View view)
        {
            var children = Children;
            var hasSeparator = SeparatorTemplate != null;

            var itemIndex = index;
            if (hasSeparator)
            {
                // Skip the separator
                itemIndex = itemIndex + index;
            }

            children[itemIndex] = view;
        }
    }
}
