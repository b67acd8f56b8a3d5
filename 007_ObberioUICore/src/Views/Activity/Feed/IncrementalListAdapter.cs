/*
 * Keeps an observable collection of view models in step with lists of models from three
 * caller-supplied sources: the full list, a refresh, and a page after a given key. Every load runs
 * through Load, which disposes the previous subscription so only one load is live. Load posts each
 * result to the main thread, merges it by key and then passes it to the observer. Merge updates
 * rows whose key already exists and inserts new ones where the comparer places them. After a page
 * shorter than pageSize, no further pages are requested until a refresh or Init.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Activity.Feed
{
    /// <summary>
    /// Keeps a list of view models in step with pages of models: the first load, refreshes that
    /// update rows in place, and the next page once the last row appears. Each load result goes
    /// to the observer (OnNext, then OnCompleted or OnError).
    /// </summary>
    public class IncrementalListAdapter<TViewModel, TModel, TKey> where TViewModel : class
    {
        private readonly Func<TModel, TViewModel> create;
        private readonly Action<TModel, TViewModel> update;
        private readonly Func<IObservable<List<TModel>>> loadList;
        private readonly Func<IObservable<List<TModel>>> refreshList;
        private readonly Func<TKey, Direction, int, IObservable<List<TModel>>> loadPage;
        private readonly IObserver<List<TModel>> observer;
        private readonly int pageSize;
        private readonly IComparer<TViewModel> comparer;
        private readonly Func<TViewModel, TKey> viewModelKey;
        private readonly Func<TModel, TKey> modelKey;
        private IDisposable subscription;
        /// <summary>
        /// Set by a short page; cleared by Init and RefreshList.
        /// </summary>
        private bool lastPageReached;

        public IncrementalListAdapter(Func<TModel, TViewModel> create, Action<TModel, TViewModel> update,
            Func<IObservable<List<TModel>>> loadList, Func<IObservable<List<TModel>>> refreshList,
            Func<TKey, Direction, int, IObservable<List<TModel>>> loadPage, IObserver<List<TModel>> observer,
            int pageSize, IComparer<TViewModel> comparer, Func<TViewModel, TKey> viewModelKey, Func<TModel, TKey> modelKey)
        {
            this.create = create;
            this.update = update;
            this.loadList = loadList;
            this.refreshList = refreshList;
            this.loadPage = loadPage;
            this.observer = observer;
            this.pageSize = pageSize;
            this.comparer = comparer;
            this.viewModelKey = viewModelKey;
            this.modelKey = modelKey;
        }

        public ObservableCollection<TViewModel> ViewModels { get; } = new ObservableCollection<TViewModel>();

        public bool IsLoading { get; private set; }

        public void Init()
        {
            ClearSubscription();
            ViewModels.Clear();
            lastPageReached = false;
        }

        public void LoadList() => Load(loadList(), CancellationToken.None);

        public void RefreshList(CancellationToken token)
        {
            lastPageReached = false;
            Load(refreshList(), token);
        }

        /// <summary>Asks for the page after the last row once that row appears.</summary>
        public void OnItemAppearing(TViewModel item)
        {
            // Only the current last row triggers paging, and not while a load runs or after the
            // end has been reached.
            if (item == null || IsLoading || lastPageReached || !ReferenceEquals(item, ViewModels.LastOrDefault()))
            {
                return;
            }
            // That row's key is the continuation token, and paging always goes Down.
            Load(loadPage(viewModelKey(item), Direction.Down, pageSize), CancellationToken.None, true);
        }

        public void ClearSubscription()
        {
            subscription?.Dispose();
            subscription = null;
            // IsLoading is cleared here because a disposed load will never report completion.
            IsLoading = false;
        }

        private void Load(IObservable<List<TModel>> source, CancellationToken token, bool isPage = false)
        {
            subscription?.Dispose();
            IsLoading = true;
            subscription = source.Subscribe(models => Device.BeginInvokeOnMainThread(() =>
                {
                    // Once the token is cancelled only batches are dropped; the completion and
                    // error handlers still run.
                    if (token.IsCancellationRequested) return;
                    // The count is taken before create filters any models out. With pageSize 20, a
                    // page of 12 ends paging and a page of 20 does not.
                    if (isPage && models.Count < pageSize) lastPageReached = true;
                    Merge(models);
                    observer.OnNext(models);
                }),
                ex => Device.BeginInvokeOnMainThread(() => { IsLoading = false; observer.OnError(ex); }),
                () => Device.BeginInvokeOnMainThread(() => { IsLoading = false; observer.OnCompleted(); }));
        }

        private void Merge(List<TModel> models)
        {
            foreach (var model in models)
            {
                var key = modelKey(model);
                var existing = ViewModels.FirstOrDefault(vm => EqualityComparer<TKey>.Default.Equals(viewModelKey(vm), key));
                if (existing != null)
                {
                    update(model, existing);
                    continue;
                }
                var viewModel = create(model);
                if (viewModel == null) continue;
                var index = 0;
                while (index < ViewModels.Count && comparer.Compare(ViewModels[index], viewModel) <= 0) index++;
                ViewModels.Insert(index, viewModel);
            }
        }
    }
}
