/*
 * Wraps MessagingCenter so callers deal only in message types. The channel name is the message
 * type's full name and the sender is always typed as object, so a Send of some type reaches every
 * subscriber of that type.
 */
using System;
using System.Threading.Tasks;
using Obberio.Infrastructure.Services;
using Xamarin.Forms;

namespace Obberio.UI.Core.Services
{
    /// <summary>
    /// In-app messages over the Xamarin.Forms MessagingCenter, one channel per message type.
    /// </summary>
    public class MessageService : IMessageService
    {
        public void Subscribe<TMessage>(object subscriber, Action<TMessage> action) where TMessage : class
        {
            MessagingCenter.Subscribe<object, TMessage>(subscriber, typeof(TMessage).FullName, (sender, message) => action(message));
        }

        public void SubscribeOnMainThread<TMessage>(object subscriber, Func<TMessage, Task> func) where TMessage : class
        {
            // The handler only queues func on the main thread; the sending code does not wait for
            // func to finish.
            MessagingCenter.Subscribe<object, TMessage>(subscriber, typeof(TMessage).FullName,
                (sender, message) => Device.BeginInvokeOnMainThread(async () => await func(message)));
        }

        public void Unsubscribe<TMessage>(object subscriber) where TMessage : class
        {
            MessagingCenter.Unsubscribe<object, TMessage>(subscriber, typeof(TMessage).FullName);
        }

        public void Send<TMessage>(TMessage message) where TMessage : class
        {
            // The service itself is passed as the sender; the subscriber lambdas above ignore it.
            MessagingCenter.Send<object, TMessage>(this, typeof(TMessage).FullName, message);
        }
    }
}
