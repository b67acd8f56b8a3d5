/*
 * Declares publish-subscribe by message type. A subscriber registers either a synchronous action
 * or an async handler through SubscribeOnMainThread, and is keyed by its subscriber object so that
 * Unsubscribe can remove it.
 */
using System;
using System.Threading.Tasks;

namespace Obberio.Infrastructure.Services
{
    public interface IMessageService
    {
        void Subscribe<TMessage>(object subscriber, Action<TMessage> action) where TMessage : class;
        void SubscribeOnMainThread<TMessage>(object subscriber, Func<TMessage, Task> func) where TMessage : class;
        void Unsubscribe<TMessage>(object subscriber) where TMessage : class;
        void Send<TMessage>(TMessage message) where TMessage : class;
    }
}
