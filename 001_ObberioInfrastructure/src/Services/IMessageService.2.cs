using System;
using System.Threading.Tasks;

namespace Obberio.Infrastructure.Services
{
	/// <summary>
	/// Defines the <see cref="IMessageService" />
	/// </summary>
	public interface IMessageService
	{
		/// <summary>
		/// Subscription for one thread/subscriber.
		/// Must call <see cref="Unsubscribe{TMessage}(object)"/> when finished
		/// on UI, we should implement MvxNotifyPropertyChanged
		/// </summary>
		/// <typeparam name="TMessage">The type of the t message.</typeparam>
		/// <param name="subscriber">object that will own the subscription</param>
		/// <param name="action">The action.</param>
		void Subscribe<TMessage>(object subscriber, Action<TMessage> action)
			where TMessage : class;

		/// <summary>
		/// Subscriptions for one thread/subscriber, that callback are executed on the UI or main thread.
		/// Must call <see cref="Unsubscribe{TMessage}(object)"/> when finished.
		/// On UI, we should implement MvxNotifyPropertyChanged.
		/// Never pass func or action to second argument, it may crash! At least make sure you pass value to the parameter
		/// </summary>
		/// <typeparam name="TMessage">The type of the t message.</typeparam>
		/// <param name="subscriber">object that will own the subscription</param>
		/// <param name="func">The action.</param>
		void SubscribeOnMainThread<TMessage>(object subscriber, Func<TMessage, Task> func)
			where TMessage : class;

		/// <summary>
		/// Unsubscribes the specified objects subscription
		/// All messages will be unsubscribed if no type is passed.
		/// </summary>
		/// <typeparam name="TMessage">The type of message to unsubscribe</typeparam>
		/// <param name="subscriber">The subscriber who owns the subscription</param>
		void Unsubscribe<TMessage>(object subscriber)
			where TMessage : class;

		/// <summary>
		/// Sends the specified message to all subscribers.
		/// </summary>
		/// <typeparam name="TMessage">The message type </typeparam>
		/// <param name="message">The message.</param>
		void Send<TMessage>(TMessage message)
			where TMessage : class;
	}
}
