/*
 * Shows a strategy's closed signals as a sorted list of trade view models. It loads them from a
 * query in four-week windows and merges the results by id. The first load happens when the view
 * appears with an empty list; refresh clears the list and reloads the latest window, and load-more
 * asks for the four weeks before the oldest close shown. Each request replaces the single stored
 * subscription and runs the query off the calling thread. Completion and error handlers reset the
 * loading flags that the commands check, and the query uses the strategy id stored by Init.
 */
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Windows.Input;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.UI.Extensions;
using Obberio.UI.Models;
using Obberio.UI.Queries;
using Obberio.UI.Views.Positions;
using Obberio.UI.Views.UniversalTrade;
using MvvmHelpers;

namespace Obberio.UI.Views.Profile;

public class ClosedStrategySignalsViewModel : BaseViewModel
{
    private ObservableRangeCollection<TradeItemViewModel> items = new ObservableRangeCollection<TradeItemViewModel>();
    private readonly ClosedStrategySignalsQuery closedSignalsQuery;
    private IDisposable? signalsSubscription;
    private bool hasItems;
    private int strategyId;
    private DateTime? pagedFrom;
    private bool isLoading;
    private bool isRefreshing;
    private bool hasError;

    /// <summary>
    /// Comparing y against x reverses the usual order, so the newest close comes first: x closed on
    /// day 2 and y on day 1 gives a negative result, which places x ahead of y.
    /// </summary>
    private readonly IComparer<TradeItemViewModel> displayOrder = Comparer<TradeItemViewModel>.Create((x, y) =>
    {
        if (y.CloseTimestamp == null) return 1;
        return y.CloseTimestamp.Value.CompareTo(x.CloseTimestamp);
    });
    
    public ClosedStrategySignalsViewModel(
        ClosedStrategySignalsQuery closedSignalsQuery)
    {
        this.closedSignalsQuery = closedSignalsQuery;
        RefreshCommand = new Command(OnRefreshCommand);
        LoadMoreCommand = new Command(OnLoadMoreCommand);
    }
    
    public ObservableRangeCollection<TradeItemViewModel> Items 
    {
        get => items;
        set
        {
            if (Equals(items, value)) return;
            items = value;
            OnPropertyChanged(nameof(Items));
        }
    }

    public bool HasItems
    {
        get => hasItems;
        set
        {
            if (hasItems == value) return;
            hasItems = value;
            OnPropertyChanged(nameof(HasItems));
        }
    }
    
    public bool IsLoading
    {
        get => isLoading;
        set
        {
            if (isLoading == value) return;
            isLoading = value;
            OnPropertyChanged(nameof(IsLoading));
        }
    }
    
    public bool IsRefreshing
    {
        get => isRefreshing;
        set
        {
            if (isRefreshing == value) return;
            isRefreshing = value;
            OnPropertyChanged(nameof(IsRefreshing));
        }
    }
    
    public bool HasError
    {
        get => hasError;
        set
        {
            if (hasError == value) return;
            hasError = value;
            OnPropertyChanged(nameof(HasError));
        }
    }
    
    public ICommand RefreshCommand { get; }
    public ICommand LoadMoreCommand { get; }
    
    public void Init(int strategyId)
    {
        this.strategyId = strategyId;
    }
    
    public override void OnViewAppearing()
    {
        base.OnViewAppearing();
        // Only an empty list counts as loading, so returning to a view that already has items
        // keeps them and starts no query.
        IsLoading = !Items.Any();
        if (!IsLoading) return;
        GetSignals();
    }
    
    public override void OnViewDisappearing()
    {
        base.OnViewDisappearing();
        // Disposing drops any results still pending from the query once the view is gone.
        signalsSubscription?.Dispose();
    }
    
    private void GetSignals()
    {
        // The first window is the 28 days ending now, in local time.
        var currentDate = DateTime.Now;
        GetSignalsInRange(currentDate.AddDays(-28), currentDate);
    }

    private void GetSignalsInRange(DateTime from, DateTime to)
    {
        // Each call disposes and replaces the stored subscription, so only the latest request runs.
        signalsSubscription?.Dispose();
        // The query runs on the default scheduler. Results are observed on the synchronization
        // context current at this call, so Items and the flags are changed on the thread that
        // started the request.
        signalsSubscription = closedSignalsQuery.Get(strategyId, from, to)
            .SubscribeOn(Scheduler.Default)
            .ObserveOn(SynchronizationContext.Current!)
            .Subscribe(signals => 
                {
                    signals.Select(x => new TradeItemModel
                        {
                            Id = x.ExternalId,
                            MarketId = x.MarketId,
                            MarketName = x.MarketName,
                            Quantity = x.Quantity,
                            ProfitOrLoss = x.RealisedProfit,
                            CurrentPrice = x.CurrentPrice,
                            ClosePrice = x.ClosePrice,
                            CloseTimestamp = x.CloseTimestamp,
                            TradeStatus = EnuTradeStatus.Closed,
                            StopPrice = x.StopPrice,
                            LimitPrice = x.LimitPrice,
                            OpenTimestamp = x.OpenTimestamp,
                            OpenPrice = x.OpenPrice,
                            TradeDirection = x.Direction.GetValueOrDefault() == Obberio.UI.Models.TradeDirection.Buy ? Obberio.Domain.Enums.EnuTradeDirection.Buy : Obberio.Domain.Enums.EnuTradeDirection.Sell,
                            ProductType = ProductType.CFD,
                            CurrencyCode = x.CurrencyCode
                        }).ToList()
                        .ForEach(update =>
                        {
                            // Matching on Id makes overlapping windows safe: a signal already
                            // listed is updated in place, and a new one is inserted at its sorted
                            // position instead of being appended.
                            var item = Items.FirstOrDefault(pi => pi.Id == update.Id);
                            if (item == null)
                                Items.AddSorted(update.CreateViewModel(), displayOrder);
                            else
                                item.UpdateViewModel(update);
                        });
                },
                ex =>
                {
                    // pagedFrom is not changed here, so a later load-more still works from the
                    // last window that completed.
                    IsBusy = false;
                    IsRefreshing = false;
                    IsLoading = false;
                    HasError = true;
                },
                () =>
                {
                    IsRefreshing = false;
                    IsLoading = false;
                    HasError = false;
                    // Recording the start of the finished window lets load-more continue from at
                    // least this point even when the oldest item shown closed later.
                    pagedFrom = from;
                    HasItems = Items.Any();
                });
    }
    
    private void OnRefreshCommand()
    {
        // While a first load is running, refresh only turns off the refresh indicator and leaves
        // that load alone.
        if (IsLoading)
        {
            IsRefreshing = false; 
            return;
        }
        
        // Clearing first means the reload rebuilds the list from scratch rather than merging into
        // the old items.
        Items?.Clear();
        IsLoading = false;
        IsRefreshing = true;
        GetSignals();
    }
    
    private void OnLoadMoreCommand()
    {
        // No page is requested while another load or refresh may still be pending.
        if (IsRefreshing || IsLoading)
        {
            return;
        }

        // Sorting newest-first and taking the last item picks the oldest close; a missing close
        // counts as MinValue and so would be picked.
        var lastPosition = Items?.OrderByDescending(x => x.CloseTimestamp ?? DateTime.MinValue).LastOrDefault();
        
        // With an empty list, or an oldest item that has no close time, there is no point to page
        // back from.
        if(lastPosition?.CloseTimestamp == null)
            return;
        
        // The next page is the four weeks ending at the oldest close shown, or at the start of the
        // last loaded page if that is earlier, so if the oldest close is day D, signals from D minus
        // 28 days to D are requested.
        var end = pagedFrom.HasValue && pagedFrom.Value < lastPosition.CloseTimestamp.Value
            ? pagedFrom.Value
            : lastPosition.CloseTimestamp.Value;
        GetSignalsInRange(end.AddDays(-28), end);
    }
}
