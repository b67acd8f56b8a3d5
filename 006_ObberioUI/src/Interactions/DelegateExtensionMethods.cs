/*
 * Extension helpers that invoke an event only when it has subscribers, passing empty arguments or
 * a wrapped value.
 */
using System;

namespace Obberio.UI.Interactions;

public static class DelegateExtensionMethods
{
    public static void Raise(this EventHandler eventHandler, object sender)
    {
        eventHandler?.Invoke(sender, EventArgs.Empty);
    }

    public static void Raise<T>(this EventHandler<ValueEventArgs<T>> eventHandler, object sender, T value)
    {
        eventHandler?.Invoke(sender, new ValueEventArgs<T>(value));
    }
}
