/*
 * Weakly subscribes handlers to an interaction's Requested event. It finds the event by reflection
 * on the runtime type, then passes it to the EventInfo WeakSubscribe extension.
 */
using System;
using System.Reflection;
using Obberio.UI.Core.Interactions;

namespace Obberio.UI.Interactions
{
    public static class InteractionExtensionMethods
    {
        public static IDisposable WeakSubscribe(this IInteraction interaction, EventHandler<EventArgs> action)
        {
            // GetEvent searches only the concrete type's public events by name, so an explicitly
            // implemented Requested event is not found this way.
            return interaction
                .GetType()
                .GetEvent(nameof(IInteraction.Requested))
                .WeakSubscribe(interaction, action);
        }
        
        public static ValueEventSubscription<T> WeakSubscribe<T>(this IInteraction<T> interaction, EventHandler<ValueEventArgs<T>> action)
        {
            return interaction
                .GetType()
                .GetEvent(nameof(IInteraction<T>.Requested))
                .WeakSubscribe(interaction, action);
        }

        public static ValueEventSubscription<T> WeakSubscribe<T>(this IInteraction<T> interaction, Action<T> action)
        {
            // Adapts the value-only callback into a full handler that ignores sender and passes
            // args.Value.
            EventHandler<ValueEventArgs<T>> handler = (sender, args) => action(args.Value);
            return interaction.WeakSubscribe(handler);
        }
    }
}
