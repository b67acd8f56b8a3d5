// Stand-in for the iOS CoreFoundation main dispatch queue: one queue run by UIApplication.Main's loop,
// and the MAUI dispatcher (MainThread, bound value changes, timers) posting to it.
using System;
using System.Collections.Concurrent;
using System.Threading;
using Microsoft.Maui.Dispatching;

namespace CoreFoundation
{
    public struct DispatchTime
    {
        public static DispatchTime Now => new DispatchTime(DateTime.UtcNow);
        public DispatchTime(DateTime when) => When = when;
        public DispatchTime(DispatchTime when, TimeSpan delta) => When = when.When + delta;
        public DateTime When { get; }
    }

    public class DispatchQueue
    {
        private readonly BlockingCollection<Action> actions = new BlockingCollection<Action>();
        private int mainThreadId = -1;

        public static DispatchQueue MainQueue { get; } = new DispatchQueue();

        /// <summary>
        /// No thread counts as main until BecomeMain runs, unlike iOS, where the main thread is
        /// fixed at launch.
        /// </summary>
        public bool IsCurrent => Thread.CurrentThread.ManagedThreadId == mainThreadId;

        public void DispatchAsync(Action action) => actions.Add(action);

        public void DispatchAfter(DispatchTime when, Action action)
        {
            var delay = when.When - DateTime.UtcNow;
            if (delay <= TimeSpan.Zero)
                DispatchAsync(action);
            else
                new Timer(_ => DispatchAsync(action), null, delay, Timeout.InfiniteTimeSpan);
        }

        /// <summary>Makes the calling thread the main thread; MAUI's dispatcher posts here from now on.</summary>
        public void BecomeMain()
        {
            mainThreadId = Thread.CurrentThread.ManagedThreadId;
            DispatcherProvider.SetCurrent(new MainQueueDispatcherProvider(this));
            SynchronizationContext.SetSynchronizationContext(new MainQueueSynchronizationContext(this));
        }

        /// <summary>Runs queued work until stop() answers true after an item has run.</summary>
        public void Run(Func<bool> stop)
        {
            foreach (var action in actions.GetConsumingEnumerable())
            {
                // An exception from a queued action is printed and the loop goes on, while on iOS
                // an unhandled exception ends the app.
                try { action(); }
                catch (Exception exception) { Console.Error.WriteLine(exception); }
                if (stop())
                    return;
            }
        }

        /// <summary>Runs what is queued now, without waiting for more.</summary>
        public void Drain()
        {
            while (actions.TryTake(out var action))
            {
                try { action(); }
                catch (Exception exception) { Console.Error.WriteLine(exception); }
            }
        }

        /// <summary>As on iOS, work posted to the main thread's synchronization context runs on the main queue.</summary>
        private sealed class MainQueueSynchronizationContext : SynchronizationContext
        {
            private readonly DispatchQueue queue;
            public MainQueueSynchronizationContext(DispatchQueue queue) => this.queue = queue;
            public override void Post(SendOrPostCallback d, object state) => queue.DispatchAsync(() => d(state));
            public override SynchronizationContext CreateCopy() => this;
        }

        private sealed class MainQueueDispatcherProvider : IDispatcherProvider
        {
            private readonly Dispatcher dispatcher;
            public MainQueueDispatcherProvider(DispatchQueue queue) => dispatcher = new Dispatcher(queue);
            public IDispatcher GetForCurrentThread() => dispatcher;
        }

        private sealed class Dispatcher : IDispatcher
        {
            private readonly DispatchQueue queue;
            public Dispatcher(DispatchQueue queue) => this.queue = queue;
            public bool IsDispatchRequired => !queue.IsCurrent;

            public bool Dispatch(Action action)
            {
                queue.DispatchAsync(action);
                return true;
            }

            public bool DispatchDelayed(TimeSpan delay, Action action)
            {
                queue.DispatchAfter(new DispatchTime(DispatchTime.Now, delay), action);
                return true;
            }

            public IDispatcherTimer CreateTimer() => new DispatcherTimer(queue);
        }

        private sealed class DispatcherTimer : IDispatcherTimer
        {
            private readonly DispatchQueue queue;
            private Timer timer;
            public DispatcherTimer(DispatchQueue queue) => this.queue = queue;
            public TimeSpan Interval { get; set; }
            public bool IsRepeating { get; set; } = true;
            public bool IsRunning => timer != null;
            public event EventHandler Tick;

            public void Start()
            {
                Stop();
                timer = new Timer(_ => queue.DispatchAsync(OnTick), null, Interval, IsRepeating ? Interval : Timeout.InfiniteTimeSpan);
            }

            public void Stop()
            {
                timer?.Dispose();
                timer = null;
            }

            private void OnTick()
            {
                if (!IsRepeating)
                    Stop();
                Tick?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
