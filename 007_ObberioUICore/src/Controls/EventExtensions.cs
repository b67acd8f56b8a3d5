/*
 * Extension methods that raise an event handler only when it is non-null. One wraps a bare value
 * in XLabs.EventArgs, and the other returns whether a handler ran.
 */
using System;

namespace Obberio.UI.Core.Controls
{
    public static class EventExtensions
    {
        public static void Invoke<T>(this EventHandler<XLabs.EventArgs<T>> handler, object sender, T value)
        {
            if (handler != null)
            {
                handler(sender, new XLabs.EventArgs<T>(value));
            }
        }

        public static bool TryInvoke<T>(this EventHandler<T> handler, object sender, T args) where T : EventArgs
        {
            if (handler != null)
            {
                handler(sender, args);
                return true;
            }
            return false;
        }
    }
}
