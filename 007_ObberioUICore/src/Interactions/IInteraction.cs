/*
 * Declares a Requested event in two forms: a plain one, and one whose arguments carry a value of
 * type T.
 */
using System;
using Obberio.UI.Interactions;

namespace Obberio.UI.Core.Interactions
{
    public interface IInteraction
    {
        event EventHandler Requested;
    }

    public interface IInteraction<T>
    {
        event EventHandler<ValueEventArgs<T>> Requested;
    }
}
