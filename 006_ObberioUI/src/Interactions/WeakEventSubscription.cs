/*
 * Attaches a subclass-built delegate to a source event through reflection, and forwards each event
 * to the handler's method on a weakly held target. The source is held weakly too. A static handler
 * has no target, so it is always invoked. The constructor subscribes at once, and the subscribed
 * flag makes adding and removing happen at most once each.
 */
using System;
using System.Reflection;

namespace Obberio.UI.Interactions;

/// <summary>
/// Subscribes to an event of source without keeping the handler's target alive: the target is held
/// weakly, and once it is collected the next event removes the subscription. Dispose unsubscribes.
/// Subclasses wrap OnSourceEvent in the event's own delegate type.
/// </summary>
public abstract class WeakEventSubscription<TSource, TEventArgs> : IDisposable
    where TSource : class
{
    private readonly WeakReference<TSource> sourceReference;
    private readonly WeakReference targetReference;
    private readonly MethodInfo eventHandlerMethodInfo;
    private readonly EventInfo sourceEventInfo;
    private readonly Delegate ourEventHandler;
    private bool subscribed;

    protected WeakEventSubscription(TSource source, EventInfo sourceEventInfo, EventHandler<TEventArgs> targetEventHandler)
    {
        sourceReference = new WeakReference<TSource>(source ?? throw new ArgumentNullException(nameof(source)));
        this.sourceEventInfo = sourceEventInfo ?? throw new ArgumentNullException(nameof(sourceEventInfo));
        // A null target means a static method; targetReference then stays null.
        targetReference = targetEventHandler.Target == null ? null : new WeakReference(targetEventHandler.Target);
        eventHandlerMethodInfo = targetEventHandler.GetMethodInfo();
        // This runs in the base constructor, before the subclass constructor body, so
        // CreateEventHandler must not depend on fields that body sets.
        ourEventHandler = CreateEventHandler();
        AddEventHandler();
    }

    protected abstract Delegate CreateEventHandler();

    protected void OnSourceEvent(object sender, TEventArgs e)
    {
        var target = targetReference?.Target;
        if (targetReference != null && target == null)
        {
            RemoveEventHandler();
            return;
        }

        // Exceptions thrown by the handler arrive wrapped in TargetInvocationException.
        eventHandlerMethodInfo.Invoke(target, new[] { sender, e });
    }

    public void Dispose() => RemoveEventHandler();

    private void AddEventHandler()
    {
        if (subscribed || !sourceReference.TryGetTarget(out var source))
            return;
        sourceEventInfo.AddEventHandler(source, ourEventHandler);
        subscribed = true;
    }

    private void RemoveEventHandler()
    {
        if (!subscribed)
            return;
        // If the source has been collected there is nothing to detach from, but the flag is still
        // cleared.
        if (sourceReference.TryGetTarget(out var source))
            sourceEventInfo.RemoveEventHandler(source, ourEventHandler);
        subscribed = false;
    }
}
