/*
 * Minimal interactions that raise a Requested event, with or without a request value, through the
 * null-safe Raise helpers.
 */
using System;
using Obberio.UI.Core.Interactions;

namespace Obberio.UI.Interactions
{
    public class Interaction : IInteraction
    {
        public event EventHandler Requested;
        public void Raise() => Requested.Raise(this);
    }

    public class Interaction<T> : IInteraction<T>
    {
        public event EventHandler<ValueEventArgs<T>> Requested;
        public void Raise(T request) => Requested.Raise(this, request);
    }
}
