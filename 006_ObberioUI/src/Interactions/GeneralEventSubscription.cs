/*
 * Weak subscription for events whose handlers take plain EventArgs; it hands the base class's
 * OnSourceEvent method over as a non-generic EventHandler.
 */
using System;
using System.Reflection;

namespace Obberio.UI.Interactions;

public class GeneralEventSubscription : WeakEventSubscription<object, EventArgs>
{
    public GeneralEventSubscription(
        object source,
        EventInfo eventInfo,
        EventHandler<EventArgs> eventHandler)
        : base(source, eventInfo, eventHandler)
    {
    }

    protected override Delegate CreateEventHandler()
    {
        return new EventHandler(OnSourceEvent);
    }
}
