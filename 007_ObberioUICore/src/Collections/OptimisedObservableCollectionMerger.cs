/*
 * Runs the general key merger on a silent mergeable collection, whose inserts, removes and moves
 * raise no events, and then raises one Reset in place of many single change events.
 */
using System.Collections.Generic;

namespace Obberio.UI.Core.Collections
{
    public class OptimisedObservableCollectionMerger<TViewModel, TModel, TKey>
    {
        ObservableCollectionMerger<TViewModel, TModel, TKey> merger;
        public OptimisedObservableCollectionMerger(System.Func<TViewModel, TKey> viewModelKeySelector, System.Func<TModel, TKey> modelKeySelector, System.Func<TModel, TViewModel> create, System.Action<TModel, TViewModel> update)
        {
            merger = new ObservableCollectionMerger<TViewModel, TModel, TKey>(viewModelKeySelector, modelKeySelector, create, update);
        }

        public void Merge(MergebleObservableCollection<TViewModel> target, List<TModel> source)
        {
            merger.Merge(target, source);
            
            // Views reread the list once, in its final state.
            target.RaiseReset();
        }
    }
}
