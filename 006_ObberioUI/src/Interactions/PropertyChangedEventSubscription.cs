/*
 * Subscribes a handler to the PropertyChanged event of an INotifyPropertyChanged source through
 * the WeakEventSubscription base, using the reflected event cached once in a static field.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;

namespace Obberio.UI.Interactions;

public class PropertyChangedEventSubscription : WeakEventSubscription<INotifyPropertyChanged, PropertyChangedEventArgs>
{
    private static readonly EventInfo EventInfo = typeof(INotifyPropertyChanged).GetEvent("PropertyChanged");

    public PropertyChangedEventSubscription(INotifyPropertyChanged source, EventHandler<PropertyChangedEventArgs> targetEventHandler)
        : base(source, EventInfo, targetEventHandler)
    {
    }

    /// <summary>
    /// PropertyChanged accepts only a PropertyChangedEventHandler delegate.
    /// </summary>
    protected override Delegate CreateEventHandler() => new PropertyChangedEventHandler(OnSourceEvent);
}
