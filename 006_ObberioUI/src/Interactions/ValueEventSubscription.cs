/*
 * Subscribes to an event on any source object, located by a caller-supplied EventInfo, whose
 * handlers take ValueEventArgs<T>.
 */
using System;
using System.Reflection;

namespace Obberio.UI.Interactions;

public class ValueEventSubscription<T> : WeakEventSubscription<object, ValueEventArgs<T>>
{
    public ValueEventSubscription(object source, EventInfo eventInfo, EventHandler<ValueEventArgs<T>> eventHandler)
        : base(source, eventInfo, eventHandler)
    {
    }

    protected override Delegate CreateEventHandler() => new EventHandler<ValueEventArgs<T>>(OnSourceEvent);
}
