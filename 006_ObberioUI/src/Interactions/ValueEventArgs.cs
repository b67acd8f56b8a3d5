/*
 * Event arguments carrying one value, set only at construction.
 */
using System;

namespace Obberio.UI.Interactions;

public class ValueEventArgs<T> : EventArgs
{
    public ValueEventArgs(T value)
    {
        Value = value;
    }
    public T Value { get; private set; }
}
