/*
 * Merges models into a sorted, silent message collection by key. A model whose key is not yet
 * shown gets a new view model added at its sorted place; a model already shown updates its view
 * model, which is then re-sorted. Unlike the general merger, view models whose key the models lack
 * are kept. One Reset at the end reports every change to bound views.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obberio.Domain.DomainEntities.GroupChat.Interfaces;
using Obberio.Domain.Enums;

namespace Obberio.UI.Core.Collections
{
    public class ObservableMessagesCollectionMerger<TViewModel, TModel, TKey, TTimestamp> where TModel : IChatItem
    {
        private readonly Func<TViewModel, TKey> _viewModelKeySelector;
        private readonly Func<TModel, TKey> _modelKeySelector;
        private readonly Func<TModel, TViewModel> _create;
        private readonly Action<TModel, TViewModel> _update;
        private readonly Func<TViewModel, TTimestamp> _viewModelTimestampSelector;
        private readonly Func<TModel, TTimestamp> _modelTimestampSelector;
        public ObservableMessagesCollectionMerger(Func<TViewModel, TKey> viewModelKeySelector, Func<TModel, TKey> modelKeySelector, Func<TModel, TViewModel> create, Action<TModel, TViewModel> update, Func<TViewModel, TTimestamp> viewModelTimestampSelector, Func<TModel, TTimestamp> modelTimestampSelector)
        {
            _viewModelKeySelector = viewModelKeySelector;
            _modelKeySelector = modelKeySelector;
            _create = create;
            _update = update;
            _viewModelTimestampSelector = viewModelTimestampSelector;
            _modelTimestampSelector = modelTimestampSelector;
        }

        public virtual void Merge(MergebleSortableObservableCollection<TViewModel> target, List<TModel> source, ScrollDirection direction, string currentUserId)
        {
            var viewModelSubKeys = target.Select(_viewModelKeySelector).ToArray();
            var transactionsSubKeys = source.Select(_modelKeySelector).ToArray();

            // Computed once from the original keys, so a key that appears twice among the models
            // gets two new view models.
            var newKeys = new HashSet<TKey>(transactionsSubKeys.Except(viewModelSubKeys));

            foreach (var model in source)
            {
                var modelKey = _modelKeySelector.Invoke(model);
                if (newKeys.Contains(modelKey))
                {
                    var newItem = _create.Invoke(model);
                    target.AddSorted(newItem);
                }
                else
                {
                    // The search starts at 0 because sorted order, not model order, decides
                    // positions, so each known model costs a scan.
                    var i = 0;
                    for (; i < target.Count(); i++)
                        if (_viewModelKeySelector.Invoke(target[i]).Equals(modelKey))
                            break;
                
                    // The key was present when Merge began and nothing is removed, so the search
                    // finds it.
                    var viewModel = target[i];
                    _update.Invoke(model, viewModel);
                    // The update may change the item's sort key, so the view model is taken out
                    // and put back at its sorted place.
                    target.UpdateSorted(viewModel);
                }
            }

            // AddSorted and UpdateSorted write to the inner list without events, so this Reset is
            // the only notice.
            target.RaiseReset();
        }
    }
}
