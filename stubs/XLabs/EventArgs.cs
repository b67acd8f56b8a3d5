// Stand-in for XLabs.Core's EventArgs<T>: event arguments that carry one value.
namespace XLabs
{
    public class EventArgs<T> : System.EventArgs
    {
        public EventArgs(T value)
        {
            Value = value;
        }

        public T Value { get; }
    }
}
