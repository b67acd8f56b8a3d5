/*
 * Loads the strategies linked to a copier when the view appears and opens a strategy's detail page
 * when one is shown. Init must run before the view appears, because LoadItems reads the stored
 * navigation object for the copier id. Each load disposes the previous subscription, runs the
 * query on a background scheduler and applies results on the synchronization context captured at
 * subscribe time. Batches are merged into Items by StrategyId, while completion or failure settles
 * the busy, refreshing, error and empty-placeholder flags.
 */
using MvvmHelpers.Commands;
using Obberio.UI.Extensions;
using Obberio.UI.Queries;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Windows.Input;
using Command = Microsoft.Maui.Controls.Command;
using Obberio.UI.Views.Templates;

namespace Obberio.UI.Views.Profile;

public class CopierStrategiesViewModel : BaseViewModel, IErrorAware
{
    private bool hasError;
    private bool showEmptyPlaceholder;
    /// <summary>
    /// Starts empty so that Merge and Any in LoadItems work before the first batch arrives.
    /// </summary>
    private ObservableMergeCollection<StrategyItemViewModel> items = new();
    private bool isRefreshing;
    private ICommand showCommand;
    private readonly ISignalsCopiersQuery signalsCopiersQuery;
    private IDisposable signalsCopiersSubscription;
    private NavObj navObj;

    public bool HasError
    {
        get { return hasError; }
        set
        {
            if (hasError == value) return;
            hasError = value;
            OnPropertyChanged();
        }
    }

    public bool ShowEmptyPlaceholder
    {
        get { return showEmptyPlaceholder; }
        set
        {
            if (showEmptyPlaceholder == value) return;
            showEmptyPlaceholder = value;
            OnPropertyChanged();
        }
    }

    public ObservableMergeCollection<StrategyItemViewModel> Items
    {
        get { return items; }
        set
        {
            if (Equals(items, value)) return;
            items = value;
            OnPropertyChanged();
        }
    }

    public bool IsRefreshing
    {
        get { return isRefreshing; }
        set
        {
            if (isRefreshing == value) return;
            isRefreshing = value;
            OnPropertyChanged();
        }
    }

    public ICommand RetryCommand { get; }

    public ICommand ShowCommand
    {
        get => showCommand;
        set
        {
            if (Equals(showCommand, value)) return;
            showCommand = value;
            OnPropertyChanged();
        }
    }

    public class NavObj
    {
        public int? CopierId { get; set; }
    }

    public CopierStrategiesViewModel(
        ISignalsCopiersQuery signalsCopiersQuery
    )
    {
        this.signalsCopiersQuery = signalsCopiersQuery;

        // Retry reruns the same load used on appearing, which replaces any subscription still
        // running.
        RetryCommand = new Command(LoadItems);

        // Showing a strategy is refused while IsBusy is true, that is, while a load is in
        // progress.
        ShowCommand = new AsyncCommand<StrategyItemViewModel>(
            execute: OnShowCommand,
            canExecute: _ => !IsBusy
        );
    }

    public void Init(NavObj navObj)
    {
        this.navObj = navObj;
    }

    public override void OnViewAppearing()
    {
        base.OnViewAppearing();
        LoadItems();
    }

    public override void OnViewDisappearing()
    {
        base.OnViewDisappearing();
        // Stops batches from updating the model while the view is hidden; the next appearance
        // subscribes again.
        signalsCopiersSubscription?.Dispose();
    }

    private void LoadItems()
    {
        IsBusy = true;

        // The earlier load is cut off first, so its late batches cannot merge into Items alongside
        // the new one.
        signalsCopiersSubscription?.Dispose();

        // A missing CopierId is sent as 0 by GetValueOrDefault.
        signalsCopiersSubscription = signalsCopiersQuery
            .GetCopiersStrategies(navObj.CopierId.GetValueOrDefault())
            .SubscribeOn(Scheduler.Default)
            .ObserveOn(SynchronizationContext.Current)
            .Subscribe(
                items =>
                {
                    // An empty batch empties Items and raises the placeholder.
                    // Completion recomputes the placeholder from Items anyway.
                    if (!items.Any())
                    {
                        Items = new ObservableMergeCollection<StrategyItemViewModel>();
                        ShowEmptyPlaceholder = true;
                        return;
                    }

                    var newItems = items.Select(
                            x => new StrategyItemViewModel()
                            {
                                StrategyId = x.StrategyId,
                                Name = x.Name,
                                LastImageUpdate = x.ImageUploaded,
                            })
                        .ToList();

                    // An incoming item counts as already present when its StrategyId matches an
                    // existing one, and OrderStrategyByFullName supplies the ordering.
                    Items.Merge(
                        newItems,
                        (existing, merged) => existing.StrategyId == merged.StrategyId,
                        AppCollectionExtensions.OrderStrategyByFullName
                    );
                },
                _ =>
                {
                    IsBusy = false;
                    IsRefreshing = false;

                    // A failure after items have loaded keeps them on screen without flagging an
                    // error.
                    if (Items.Any())
                        return;

                    HasError = true;
                    // The placeholder is hidden here so that the error state and the empty state
                    // never show together.
                    ShowEmptyPlaceholder = false;
                },
                () =>
                {
                    IsBusy = false;
                    IsRefreshing = false;
                    HasError = false;
                    // For example, a query that yields one empty batch and then completes leaves
                    // Items empty, so the placeholder stays up.
                    ShowEmptyPlaceholder = !Items.Any();
                }
            );
    }

    private async Task OnShowCommand(StrategyItemViewModel vm)
    {
        // Ignores null and any view model missing from the current Items, such as one from a
        // collection replaced by an empty batch.
        if (vm is null || !Items.Contains(vm))
            return;

        // Only the strategy id is passed on to the detail view model.
        var navObj = new StrategyViewModel.NavObj()
        {
            StrategyId = vm.StrategyId,
        };

        await this.Show<StrategyViewModel>(navObj, true, true);
    }
}
