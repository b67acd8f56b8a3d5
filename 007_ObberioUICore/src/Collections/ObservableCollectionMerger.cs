/*
 * Makes an observable list of view models match a list of models by key, in both membership and
 * order. Merge deletes view models whose key the models lack, then walks the models in order,
 * creating a view model for each new key, or updating the matching one and moving it to the
 * current position.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Obberio.UI.Core.Collections
{
    public class ObservableCollectionMerger<TViewModel, TModel, TKey>
    {
        private readonly System.Func<TViewModel, TKey> _viewModelKeySelector;
        private readonly System.Func<TModel, TKey> _modelKeySelector;
        private readonly System.Func<TModel, TViewModel> _create;
        private readonly System.Action<TModel, TViewModel> _update;
        public ObservableCollectionMerger(System.Func<TViewModel, TKey> viewModelKeySelector, System.Func<TModel, TKey> modelKeySelector, System.Func<TModel, TViewModel> create, System.Action<TModel, TViewModel> update)
        {
            _viewModelKeySelector = viewModelKeySelector;
            _modelKeySelector = modelKeySelector;
            _create = create;
            _update = update;
        }

        public virtual void Merge(ObservableCollection<TViewModel> target, List<TModel> source)
        {
            // Both key arrays are snapshots taken before any edit, so the set differences compare
            // the original lists.
            var viewModelSubKeys = target.Select(_viewModelKeySelector).ToArray();
            var transactionsSubKeys = source.Select(_modelKeySelector).ToArray();

            var deletedKeys = new HashSet<TKey>(viewModelSubKeys.Except(transactionsSubKeys));
            // Deletion runs back to front so that removing an item does not shift the indexes
            // still to be visited.
            if (deletedKeys.Count > 0)
                for (int i = target.Count - 1; i >= 0; i--)
                {
                    var viewModelSubKey = _viewModelKeySelector.Invoke(target[i]);
                    if (deletedKeys.Contains(viewModelSubKey))
                        target.RemoveAt(i);
                }

            var newKeys = new HashSet<TKey>(transactionsSubKeys.Except(viewModelSubKeys));

            var index = 0;
            // Example: view models A, B, C and models C, D, A: B is deleted, leaving A, C; C moves
            // from 1 to 0; D is inserted at 1; A is found at 2 and stays, giving C, D, A.
            foreach (var model in source)
            {
                var modelKey = _modelKeySelector.Invoke(model);
                if (newKeys.Contains(modelKey))
                {
                    var newItem = _create.Invoke(model);
                    target.Insert(index, newItem);
                }
                else
                {
                    // Positions before index already match the models, so a known item can only be
                    // at index or later.
                    var i = index;
                    for (; i < target.Count(); i++)
                        if (_viewModelKeySelector.Invoke(target[i]).Equals(modelKey))
                            break;

                    // If a key occurs twice among the models, the second search runs off the end
                    // and this indexer throws ArgumentOutOfRangeException.
                    var viewModel = target[i];
                    _update.Invoke(model, viewModel);

                    if (i != index)
                        target.Move(i, index);
                }

                index++;

            }
        }
    }
}
