/*
 * Shorthand factories that only construct subscription objects. The two EventInfo overloads bind
 * an arbitrary event on an object source, with plain EventArgs or ValueEventArgs<T> handlers. The
 * other two pick CollectionChanged or PropertyChanged from the source's interface. Each factory
 * returns the subscription it creates.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Reflection;

namespace Obberio.UI.Interactions;

public static class WeakSubscriptionExtensionMethods
{
    public static GeneralEventSubscription WeakSubscribe(this EventInfo eventInfo, object source, EventHandler<EventArgs> eventHandler) => new GeneralEventSubscription(source, eventInfo, eventHandler);
    public static ValueEventSubscription<T> WeakSubscribe<T>(this EventInfo eventInfo, object source, EventHandler<ValueEventArgs<T>> eventHandler) => new ValueEventSubscription<T>(source, eventInfo, eventHandler);
    public static NotifyCollectionChangedEventSubscription WeakSubscribe(this INotifyCollectionChanged source, EventHandler<NotifyCollectionChangedEventArgs> eventHandler) => new NotifyCollectionChangedEventSubscription(source, eventHandler);
    public static PropertyChangedEventSubscription WeakSubscribe(this INotifyPropertyChanged source, EventHandler<PropertyChangedEventArgs> eventHandler) => new PropertyChangedEventSubscription(source, eventHandler);
}
