/*
 * Holds the screen state for the list of strategies a copier follows. Init stores the copier id,
 * and every appearance, refresh or retry calls LoadItems. LoadItems replaces the single query
 * subscription and merges the emitted strategies into Items by StrategyId, ordered by full name.
 * Leaving the view disposes the subscription. The error and completion handlers clear the busy and
 * refreshing flags, then choose between the error state and the empty placeholder depending on
 * whether rows are already shown.
 */
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Obberio.Domain.DomainEntities;
using Obberio.UI.Extensions;
using Obberio.UI.Queries;
using Obberio.UI.Resources.Localization;
using Obberio.UI.Views.Discover;
using Obberio.UI.Views.Profile;
using Obberio.UI.Views.Templates;
using DiscoverViewModel = Obberio.UI.Core.Views.Discover.DiscoverViewModel;

namespace Obberio.UI.Views.Account;

public class StrategiesCopierFollowsViewModel : BaseViewModel, IErrorAware
{
    public ICommand RetryCommand { get; }
    public ICommand RefreshCommand { get; }
    public ICommand DiscoverCommand { get; }
    public ICommand ShowCommand { get; }

    private bool isRefreshing;
    private bool showGeneralError;
    private bool showEmptyPlaceholder;
    private bool following;
    private bool hasError;
    private ObservableMergeCollection<StrategyItemViewModel> items = new ObservableMergeCollection<StrategyItemViewModel>();

    public bool IsRefreshing { get => isRefreshing; set => this.SetProperty(ref isRefreshing, value); }
    public bool ShowGeneralError { get => showGeneralError; set => this.SetProperty(ref showGeneralError, value); }
    public bool ShowEmptyPlaceholder { get => showEmptyPlaceholder; set => this.SetProperty(ref showEmptyPlaceholder, value); }
    public bool Following { get => following; set => this.SetProperty(ref following, value); }
    public bool HasError { get => hasError; set => this.SetProperty(ref hasError, value); }
    public ObservableMergeCollection<StrategyItemViewModel> Items
    {
        get => items;
        set
        {
            if (Equals(value, items))
                return;
            this.SetProperty(ref items, value);
        }
    }

    private readonly StrategiesCopierFollowsQuery followsQuery;
    /// <summary>
    /// Holds the active query subscription so that a new load or leaving the view can dispose it.
    /// This keeps two subscriptions from writing to Items at the same time.
    /// </summary>
    private IDisposable? getSubscription;

    private int copierId;

    public StrategiesCopierFollowsViewModel(StrategiesCopierFollowsQuery followsQuery)
    {
        this.followsQuery = followsQuery;

        // Every command is enabled only while IsBusy is false.
        RefreshCommand = new Command(OnRefresh, () => !IsBusy);
        RetryCommand = new Command(OnRetry, () => !IsBusy);
        DiscoverCommand = new AsyncRelayCommand(OnDiscoverCommand, () => !IsBusy);
        ShowCommand = new AsyncRelayCommand<StrategyItemViewModel>(OnShowCommand, _ => !IsBusy);
    }

    /// <summary>
    /// Call this before the view appears; otherwise LoadItems queries with copierId 0.
    /// </summary>
    public void Init(int copierId)
    {
        this.copierId = copierId;
    }

    public override void OnViewAppearing()
    {
        base.OnViewAppearing();
        LoadItems();
    }

    public override void OnViewDisappearing()
    {
        base.OnViewDisappearing();
        getSubscription?.Dispose();
    }

    private void LoadItems()
    {
        IsBusy = true;
        // Disposing the previous subscription first makes a refresh during a running load drop the
        // older results instead of merging them after the newer ones.
        getSubscription?.Dispose();

        // The query is subscribed on a background scheduler, and results return to the captured
        // synchronization context. LoadItems must therefore run on the UI thread, where
        // SynchronizationContext.Current is set.
        getSubscription = followsQuery.GetFollowing(copierId)
            .SubscribeOn(Scheduler.Default)
            .ObserveOn(SynchronizationContext.Current!)
            .Subscribe(
                copiers =>
                {
                    // GetAndFetchLatest can emit twice, first the cached list and then the fetched
                    // one. An empty emission clears the rows and shows the placeholder.
                    if (!copiers.Any())
                    {
                        Items.Clear();
                        ShowEmptyPlaceholder = true;
                        return;
                    }
                
                    // The lambda treats rows from different emissions as the same strategy when
                    // their StrategyId matches. OrderStrategyByFullName is passed as the ordering.
                    Items.Merge(copiers.Select(CreateViewModel).ToList(), (existing, merged) => existing.StrategyId == merged.StrategyId, AppCollectionExtensions.OrderStrategyByFullName);
                }, ex =>
                { 
                    // On failure, rows that are already shown stay and no error is flagged. Only
                    // an empty list switches to the error state and hides the placeholder.
                    IsBusy = false;
                    IsRefreshing = false;
                    if (Items.Any())
                    {
                        HasError = false;
                        return;
                    }

                    HasError = true;
                    ShowEmptyPlaceholder = false;
                }, () =>
                {
                    IsBusy = false;
                    // The placeholder is recomputed on completion. A cached empty list followed by
                    // a non-empty fetch therefore ends with the placeholder hidden, even though
                    // the empty emission had set it.
                    ShowEmptyPlaceholder = !Items.Any();
                    IsRefreshing = false;
                }); 
    }

    private StrategyItemViewModel CreateViewModel(StrategyModel model)
    {
        var viewmodel = new StrategyItemViewModel();
        UpdateViewModel(viewmodel, model);
        return viewmodel;
    }

    /// <summary>
    /// Only the id, name and image-upload timestamp are copied onto the row.
    /// </summary>
    static void UpdateViewModel(StrategyItemViewModel viewmodel, StrategyModel model)
    {
        viewmodel.StrategyId = model.Id;
        viewmodel.Name = model.Name;
        viewmodel.LastImageUpdate = model.ImageUploaded;
    }

    private void OnRetry()
    {
        // The error flags are cleared before reloading, so the error view hides while the retry
        // runs.
        ShowGeneralError = false;
        HasError = false;
        LoadItems();
    }

    private void OnRefresh()
    {
        LoadItems();
    }

    private async Task OnDiscoverCommand()
    {
        await this.Show<DiscoverViewModel>(null, true, true);
    }

    private async Task OnShowCommand(StrategyItemViewModel vm)
    {
        // Prevent navigation when the item no longer exists
        if (vm == null || !Items.Contains(vm))
        {
            return;
        }

        // The strategy id is passed as the parameter for CopierViewModel, and the navigation is
        // awaited.
        await this.Show<CopierViewModel>(vm.StrategyId, true, true);
    }
}
