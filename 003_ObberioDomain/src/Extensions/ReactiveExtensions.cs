namespace Obberio.Domain.Extensions
{
    using System;
    using System.Reactive.Linq;
    using System.Reactive.Threading.Tasks;
    using System.Threading.Tasks;

    /// <summary>
    /// The reactive extensions.
    /// </summary>
    public static class ReactiveExtensions
    {
        /// <summary>
        /// The subscribe async.
        /// </summary>
        /// <param name="source">
        /// The source.
        /// </param>
        /// <param name="onNext">
        /// The on next.
        /// </param>
        /// <typeparam name="T">
        /// a type of object to use
        /// </typeparam>
        /// <returns>
        /// The <see cref="IDisposable"/>.
        /// </returns>
        public static IDisposable SubscribeAsync<T>(this IObservable<T> source, Func<T, Task> onNext)
        {
            // Concat runs each handler to completion before starting the next, so items are
            // handled one at a time in order; Defer delays starting the task until its turn.
            return source
                .Select(e => Observable.Defer(() => onNext(e).ToObservable()))
                .Concat()
                .Subscribe(_ => { });
        }

        /// <summary>
        /// The subscribe async.
        /// </summary>
        /// <param name="source">
        /// The source.
        /// </param>
        /// <param name="onNext">
        /// The on next.
        /// </param>
        /// <param name="onError">
        /// The on error.
        /// </param>
        /// <typeparam name="T">
        /// a type of object to use
        /// </typeparam>
        /// <returns>
        /// The <see cref="IDisposable"/>.
        /// </returns>
        public static IDisposable SubscribeAsync<T>(this IObservable<T> source, Func<T, Task> onNext, Action<Exception> onError)
        {
            // A faulted handler ends the whole stream and is reported once through onError; later
            // items are not processed.
            return source
                .Select(e => Observable.Defer(() => onNext(e).ToObservable()))
                .Concat()
                .Subscribe(_ => { }, onError, () => { });
        }

        /// <summary>
        /// The subscribe async.
        /// </summary>
        /// <param name="source">
        /// The source.
        /// </param>
        /// <param name="onNext">
        /// The on next.
        /// </param>
        /// <param name="onError">
        /// The on error.
        /// </param>
        /// <param name="onCompleted">
        /// The on completed.
        /// </param>
        /// <typeparam name="T">
        /// a type of object to use
        /// </typeparam>
        /// <returns>
        /// The <see cref="IDisposable"/>.
        /// </returns>
        public static IDisposable SubscribeAsync<T>(
            this IObservable<T> source,
            Func<T, Task> onNext,
            Action<Exception> onError,
            Action onCompleted)
        {
            // onCompleted fires only after the last handler task has finished.
            return source
                .Select(e => Observable.Defer(() => onNext(e).ToObservable()))
                .Concat()
                .Subscribe(_ => { }, onError, onCompleted);
        }
    }
}
