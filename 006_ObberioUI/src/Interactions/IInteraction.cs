/*
 * Holds two event contracts: the plain one raises an EventHandler, and the generic one carries a T
 * value inside ValueEventArgs.
 */
using System;

namespace Obberio.UI.Interactions;

public interface IInteraction
{
    event EventHandler Requested;
}

public interface IInteraction<T>
{
    event EventHandler<ValueEventArgs<T>> Requested;
}
