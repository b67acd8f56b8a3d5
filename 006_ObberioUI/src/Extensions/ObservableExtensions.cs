/*
 * Reactive helpers. One subscribes and logs errors instead of throwing. The other passes the first
 * item of a burst at once, and afterwards only the last item of the burst, once a quiet delay has
 * passed.
 */
using Obberio.Infrastructure.IOC;
using Obberio.Infrastructure.Logging;
using System;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using Unity;

namespace Obberio.UI.Extensions;

public static class ObservableExtensions
{
	public static IDisposable SubscribeTrackOnError<T>(this IObservable<T> source, Action<T> onSubscribe)
        {
            // The logger is resolved from the Unity container only when an error arrives. The
            // error is written as its message alone.
            return source.Subscribe(onSubscribe, ex => UnityIOC.Container.Resolve<IDebugLogger>().WriteLine("Tracked exception " + ex.Message));
        }

        public static IObservable<T> ThrottleOrImmediate<T>(this IObservable<T> source, TimeSpan delay, System.Reactive.Concurrency.IScheduler scheduler)
        {
            return Observable.Create<T>((obs, token) =>
            {
                // This value is shared by every item of one subscription and marks when a new
                // burst may start. It begins at DateTime.MinValue, so the first item is emitted at
                // once.
                DateTime nextItemTime = default(DateTime);

                return Task.FromResult(source
                    .Subscribe(async item =>
                    {
                        var currentTime = DateTime.Now;
                        if ((currentTime - nextItemTime) >= TimeSpan.Zero)
                        {
                            nextItemTime = currentTime + delay;
                            scheduler.Schedule(() => obs.OnNext(item));
                            return;
                        }

                        nextItemTime = currentTime + delay;
                        try
                        {
                            await Task.Delay(delay, token);
                        }
                        catch (TaskCanceledException)
                        {
                            return;
                        }

                        // A later item has moved nextItemTime further, so this one is superseded.
                        // For example, with a 1 s delay, items at 0, 0.3 and 0.6 s emit the 0 s
                        // item at once and the 0.6 s item at 1.6 s.
                        if (nextItemTime > currentTime + delay)
                            return;

                        nextItemTime = currentTime + delay;
                        scheduler.Schedule(() => obs.OnNext(item));
                    },
                    ex => scheduler.Schedule(() => obs.OnError(ex)),
                    () => scheduler.Schedule(() => obs.OnCompleted())));
            });
        }
}
