/*
 * Subscribes a handler to the CollectionChanged event of an INotifyCollectionChanged source
 * through the WeakEventSubscription base. The event is looked up by reflection once and cached in
 * a static field.
 */
using System;
using System.Collections.Specialized;
using System.Reflection;

namespace Obberio.UI.Interactions;

public class NotifyCollectionChangedEventSubscription : WeakEventSubscription<INotifyCollectionChanged, NotifyCollectionChangedEventArgs>
{
    private static readonly EventInfo EventInfo = typeof(INotifyCollectionChanged).GetEvent("CollectionChanged");

    public NotifyCollectionChangedEventSubscription(INotifyCollectionChanged source, EventHandler<NotifyCollectionChangedEventArgs> targetEventHandler)
        : base(source, EventInfo, targetEventHandler)
    {
    }

    /// <summary>
    /// Wraps OnSourceEvent in NotifyCollectionChangedEventHandler, the delegate type that
    /// CollectionChanged accepts.
    /// </summary>
    protected override Delegate CreateEventHandler() => new NotifyCollectionChangedEventHandler(OnSourceEvent);
}
