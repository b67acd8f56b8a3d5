/*
 * Runs a single background consumer that passes queued view models, one at a time, to the download
 * callback given to the constructor. Add can be called from any thread; Start creates a new
 * cancellation source and launches the loop, and Stop cancels it. The loop awaits each callback
 * before taking the next item, so downloads never overlap within one started loop. A failure in
 * one callback is logged and the loop moves on to the next item. Items still queued when Stop is
 * called stay in the collection.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Obberio.UI.Core.Extensions;

namespace Obberio.UI.Core.Controls
{
    public class ImageDownloadQueue<TViewModel>
    {
        readonly BlockingCollection<TViewModel> queue;
        readonly Func<TViewModel, Task> onDownload;

        /// <summary>
        /// Replaced on every Start, so Stop only cancels the loop launched by the most recent
        /// Start. It is null until Start runs, which makes Stop before Start a no-op.
        /// </summary>
        CancellationTokenSource cancellationToken;

        public ImageDownloadQueue(Func<TViewModel, Task> onDownload)
        {
            this.queue = new BlockingCollection<TViewModel>();
            this.onDownload = onDownload;
        }

        public void Start()
        {
            this.cancellationToken = new CancellationTokenSource();
            Task.Run(this.DownloadImage);
        }

        public void Stop()
        {
            if (this.cancellationToken != null)
            {
                this.cancellationToken.Cancel();
            }
        }

        public void Add(TViewModel viewmodel)
        {
            this.queue.Add(viewmodel);
        }

        public bool Contains(Func<TViewModel, bool> predicate)
        {
            // Enumerating the collection this way reads its current items without removing them,
            // so the consumer loop is unaffected.
            return this.queue?.Any(predicate) ?? false;
        }

        async Task DownloadImage()
        {
            try
            {
                // Blocks while the queue is empty. Cancelling the token makes this throw
                // OperationCanceledException, which the outer catch swallows to end the loop
                // quietly.
                foreach (var viewmodel in this.queue.GetConsumingEnumerable(this.cancellationToken.Token))
                {
                    // Also stops between items when cancellation arrives while an item is already
                    // available.
                    if (this.cancellationToken.IsCancellationRequested)
                        return;
                    try
                    {
                        await this.onDownload.Invoke(viewmodel);
                    }
                    catch (Exception ex)
                    {
                        // Logged here so that one failed download does not end the consumer loop.
                        ex.Log();
                    }
                }
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                ex.Log();
            }
        }
    }
}
