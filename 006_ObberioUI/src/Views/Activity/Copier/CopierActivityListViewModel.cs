/*
 * Loads the copied-trade activity for the current copier id through CopierActivityQuery and shows
 * it in Items, newest first, with loading, refreshing and error flags for the view. The first page
 * comes from LoadActivity, and later pages come from OnLoadMoreCommand, keyed by the oldest shown
 * item's timestamp. Each batch is merged by id in OnNext, and every completed load restarts the
 * trade stream subscription, which writes live current price and profit or loss into matching
 * items until the view disappears. A separate comparer treats trade view models as equal when
 * their market id and execution provider match.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Input;
using MvvmHelpers;
using MvvmHelpers.Commands;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Streaming;
using Obberio.Infrastructure;
using Obberio.UI.Extensions;
using Obberio.UI.Queries;
using Obberio.UI.Views.Positions;
using Obberio.UI.Views.UniversalTrade;
using Command = Microsoft.Maui.Controls.Command;
using ShareViewModel = Obberio.UI.Core.Views.UniversalTrade.ShareViewModel;

namespace Obberio.UI.Views.Activity.Copier;

public class CopierActivityListViewModel : BaseViewModel, ISocialTrade, INavigationAware, IActionTrade, IErrorAware
{
    private bool isLoading;

    /// <summary>
    /// Besides driving the view, this flag is the guard that stops OnLoadMoreCommand from starting
    /// a second page request while one is still running.
    /// </summary>
    public bool IsLoading
    {
        get => isLoading;
        set
        {
            if (isLoading == value)
            {
                return;
            }

            isLoading = value;
            OnPropertyChanged();
        }
    }

    private bool hasError;

    public bool HasError
    {
        get => hasError;
        set
        {
            if (hasError == value)
            {
                return;
            }

            hasError = value;

            OnPropertyChanged();
        }
    }

    private bool isRefreshing;

    public bool IsRefreshing
    {
        get => isRefreshing;
        set
        {
            if (isRefreshing == value)
            {
                return;
            }

            isRefreshing = value;

            OnPropertyChanged();
        }
    }

    private bool hasAtLeastOneItem;

    public bool HasAtLeastOneItem
    {
        get => hasAtLeastOneItem;
        set
        {
            if (hasAtLeastOneItem == value)
            {
                return;
            }

            hasAtLeastOneItem = value;

            OnPropertyChanged();
        }
    }

    public ICommand RefreshCommand { get; }

    public ICommand RetryCommand { get; }

    private ImageSource notificationIcon;

    public ImageSource NotificationIcon
    {
        get => notificationIcon;
        set
        {
            if (Equals(notificationIcon, value))
            {
                return;
            }

            notificationIcon = value;

            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Rows are only ever inserted through AddSorted with displayOrder, so the last element is the
    /// oldest trade, which load-more relies on; the setter accepts null, but OnNext reads Items
    /// without a null check.
    /// </summary>
    private ObservableRangeCollection<CopiedTradeItemViewModel> items = new ObservableRangeCollection<CopiedTradeItemViewModel>();

    public ObservableRangeCollection<CopiedTradeItemViewModel> Items
    {
        get => items;
        set
        {
            if (Equals(items, value))
            {
                return;
            }

            items = value;

            OnPropertyChanged();
        }
    }

    /// <summary>
    /// The sides are swapped on purpose, so later timestamps sort first: with x closed at 10:00 and
    /// y at 11:00, 11:00 is compared with 10:00, giving a positive result and placing x after y; an
    /// open trade uses its open time, and a trade with neither time uses the default DateTime.
    /// </summary>
    private readonly IComparer<CopiedTradeItemViewModel> displayOrder = Comparer<CopiedTradeItemViewModel>.Create((x, y) =>
    {
        var xTimestamp = y.Trade?.CloseTimestamp ?? y?.Trade?.OpenTimestamp ?? default;
        var yTimestamp = x.Trade?.CloseTimestamp ?? x.Trade?.OpenTimestamp ?? default;
        return xTimestamp.CompareTo(yTimestamp);
    });

    private ICommand loadMoreCommand;

    public ICommand LoadMoreCommand
    {
        get => loadMoreCommand;
        set
        {
            if (Equals(loadMoreCommand, value))
            {
                return;
            }

            loadMoreCommand = value;

            OnPropertyChanged();
        }
    }

    private ICommand marketCommand;

    public ICommand MarketCommand
    {
        get => marketCommand;
        set
        {
            if (Equals(marketCommand, value))
            {
                return;
            }

            marketCommand = value;

            OnPropertyChanged();
        }
    }

    private ICommand editCommand;

    public ICommand EditCommand
    {
        get => editCommand;
        set
        {
            if (Equals(editCommand, value))
            {
                return;
            }

            editCommand = value;

            OnPropertyChanged();
        }
    }

    private ICommand closeCommand;

    public ICommand CloseCommand
    {
        get => closeCommand;
        set
        {
            if (Equals(closeCommand, value))
            {
                return;
            }

            closeCommand = value;

            OnPropertyChanged();
        }
    }

    private ICommand shareCommand;

    public ICommand ShareCommand
    {
        get => shareCommand;
        set
        {
            if (Equals(shareCommand, value))
            {
                return;
            }

            shareCommand = value;

            OnPropertyChanged();
        }
    }

    private readonly CopierActivityQuery copierActivityQuery;
    private readonly ITradeStream tradeStream;
    private readonly IExecutionSettings executionSettings;
    /// <summary>
    /// Holds at most one live stream subscription; it is replaced on each completed load and
    /// disposed when the view disappears.
    /// </summary>
    private IDisposable tradeStreamSubscription;

    public CopierActivityListViewModel(
        CopierActivityQuery copierActivityQuery,
        ITradeStream tradeStream,
        IExecutionSettings executionSettings)
    {
        this.copierActivityQuery = copierActivityQuery;
        this.tradeStream = tradeStream;
        this.executionSettings = executionSettings;

        RetryCommand = new Command(OnRetry);

        RefreshCommand = new Command(OnRefresh);

        LoadMoreCommand = new Command(OnLoadMoreCommand);

        MarketCommand =
            new AsyncCommand<TradeItemViewModel>(vm => this.OnMarketCommand(vm));

        EditCommand =
            new AsyncCommand<TradeItemViewModel>(vm => this.OnTradeEditCommand(vm));

        CloseCommand =
            new AsyncCommand<TradeItemViewModel>(vm => this.OnTradeCloseCommand(vm));

        // An order's id is sent as OrderId with TradeId null, and any other item's id is sent as
        // TradeId with OrderId null.
        ShareCommand =
            new AsyncCommand<TradeSocialViewModel>(vm => this.OnShareCommand(new ShareViewModel.NavParameter
            {
                ExecutionProvider = vm.ExecutionProvider,
                TradeId = vm.IsOrder ? null : vm.Id,
                OrderId = vm.IsOrder ? vm.Id : null
            }));
    }

    /// <summary>
    /// IsLoading is raised before loading, so paging is blocked until the first page finishes;
    /// Items is not cleared, and on reappearing OnNext merges returned rows into the existing ones
    /// by id.
    /// </summary>
    public override void OnViewAppearing()
    {
        base.OnViewAppearing();

        IsLoading = true;

        LoadActivity();
    }

    public override void OnViewDisappearing()
    {
        base.OnViewDisappearing();

        UnsubscribeTradeStream();
    }

    /// <summary>
    /// Maps a signal to a closed derivative trade row; the direction is compared after
    /// GetValueOrDefault, so any value other than Buy becomes Short.
    /// </summary>
    private static CopiedTradeItemViewModel CreateFeedItem(Models.SignalModel x) =>
        new()
        {
            Trade = new TradeItemModel
                {
                    Id = x.ExternalId,
                    MarketId = x.MarketId,
                    MarketName = x.MarketName,
                    Quantity = x.Quantity,
                    ProfitOrLoss = x.RealisedProfit,
                    CurrentPrice = x.CurrentPrice,
                    ClosePrice = x.ClosePrice,
                    CloseTimestamp = x.CloseTimestamp,
                    TradeStatus = Domain.Enums.EnuTradeStatus.Closed,
                    StopPrice = x.StopPrice,
                    LimitPrice = x.LimitPrice,
                    OpenTimestamp = x.OpenTimestamp,
                    OpenPrice = x.OpenPrice,
                    TradeDirection = x.Direction.GetValueOrDefault() == Models.TradeDirection.Buy
                        ? Domain.Enums.EnuTradeDirection.Long
                        : Domain.Enums.EnuTradeDirection.Short,
                    ProductType = ProductType.Derivative,
                    CurrencyCode = x.CurrencyCode
                }
                .CreateViewModel()
        };

    private void SubscribeTradeStream()
    {
        // Disposing the earlier subscription first keeps repeated loads, one per page, from
        // stacking several handlers on the same stream.
        tradeStreamSubscription?.Dispose();
        
        // Each pushed batch is handled on the synchronization context captured here, which is the
        // one OnCompleted is observed on; errors and completion from the stream are ignored.
        tradeStreamSubscription = tradeStream
            .Subscribe()
            .SubscribeOn(Scheduler.Default)
            .ObserveOn(SynchronizationContext.Current)
            .Subscribe(models =>
            {
                // Updates only touch existing rows, so nothing is done before the first page has
                // arrived.
                if (Items is null || !Items.Any() || models is null)
                {
                    return;
                }

                var updates = Items;
                updates?.ToList()?.ForEach(f =>
                {
                    if (f.Trade is null)
                    {
                        return;
                    }

                    // An item with no matching id in this batch keeps its previous price and
                    // profit or loss; only those two fields are copied from a match.
                    var model = models.FirstOrDefault(m => m.Id == f.Trade.Id);
                    if (model is null)
                    {
                        return;
                    }

                    f.Trade.CurrentPrice = model.CurrentPrice;
                    f.Trade.ProfitOrLoss = model.ProfitOrLoss;
                });

            }, _ => { }, () => { });

    }

    /// <summary>
    /// The local subscription is disposed before the stream is told to stop. The returned task is
    /// turned into an observable and subscribed only so that it runs; its result is ignored and a failure logged.
    /// </summary>
    private void UnsubscribeTradeStream()
    {
        tradeStreamSubscription?.Dispose();

        tradeStream
            .Unsubscribe()
            .ToObservable()
            .Subscribe(_ => { }, ex => ex.Log());
    }

    /// <summary>
    /// Unlike refresh, retry keeps lastItemTimestamp, which OnError has already cleared, and it
    /// shows the loading state rather than the refresh indicator.
    /// </summary>
    private void OnRetry()
    {
        HasError = false;
        IsLoading = true;
        Items?.Clear();
        LoadActivity();
    }

    /// <summary>
    /// Clearing lastItemTimestamp lets paging start over, so the first load-more after a refresh is
    /// not taken for a repeat.
    /// </summary>
    private void OnRefresh()
    {
        HasError = false;
        Items?.Clear();
        lastItemTimestamp = null;
        LoadActivity();
    }

    private void LoadActivity()
    {
        // Without a copier id no query is made and the flags are left as the caller set them.
        if (executionSettings.GetCopierId() is null)
        {
            return;
        }

        copierActivityQuery
            .Get(executionSettings.GetCopierId()!.Value)
            .SubscribeOn(Scheduler.Default)
            .ObserveOn(SynchronizationContext.Current)
            .Subscribe(OnNext, OnError, OnCompleted);
    }
    
    /// <summary>
    /// Timestamp of the last page requested, used to drop repeat load-more calls for the same
    /// oldest row.
    /// </summary>
    private DateTime? lastItemTimestamp;
    private void OnLoadMoreCommand()
    {
        if (IsLoading)
        {
            return;
        }

        // Because Items is newest first, the last row is the oldest, and its close time, or open
        // time if it has none, is the key for the next page.
        if (Items?.LastOrDefault()?.Trade is not {} selected)
        {
            return;
        }

        var timestamp = selected.CloseTimestamp ?? selected.OpenTimestamp;
        
        // Scrolling can fire this command many times; if the oldest row has not changed since the
        // last request, for example still 09:00, the call returns without a query.
        if (timestamp == lastItemTimestamp)
        {
            return;
        }

        lastItemTimestamp = timestamp;
        IsLoading = true;

        copierActivityQuery
            .Get(executionSettings.GetCopierId().GetValueOrDefault(), timestamp)
            .SubscribeOn(Scheduler.Default)
            .ObserveOn(SynchronizationContext.Current)
            .Subscribe(OnNext, OnError, OnCompleted);
    }

    private void OnNext(IEnumerable<Models.SignalModel> models)
    {
        // An empty page changes nothing here, and the flags are reset later in OnCompleted.
        if (!models.Any())
        {
            return;
        }

        models.ToList().ForEach(update =>
        {

            var updateItem = Items
                .Where(x => x.Trade is not null)
                .FirstOrDefault(x => x.Trade.Id == update.ExternalId);
            
            // Matching Trade.Id against ExternalId means a row returned again, for example one on
            // a page boundary, is updated in place rather than added twice.
            if (updateItem is null)
            {
                Items.AddSorted(update.CreateCopiedViewModel(), displayOrder);
            }
            else
            {
                updateItem.Trade?.UpdateViewModel(update);
            }
        });
    }

    /// <summary>
    /// Runs after each successful first load, retry, refresh or page, so each of them also
    /// resubscribes the trade stream.
    /// </summary>
    private void OnCompleted()
    {
        HasAtLeastOneItem = Items?.Any() == true;
        IsRefreshing = false;
        IsLoading = false;
        HasError = false;
        
        SubscribeTradeStream();
    }

    private void OnError(Exception ex)
    {
        ex.Log();
        IsBusy = false;
        IsRefreshing = false;
        IsLoading = false;
        HasError = true;
        // Clearing the key lets the same page be requested again, and rows already shown stay
        // visible, so HasAtLeastOneItem is recomputed rather than set to false.
        lastItemTimestamp = null;
        HasAtLeastOneItem = Items?.Any() == true;
    }

    public class ItemVisibilityUpdate
    {
        public bool IsVisible { get; set; }
        public BaseViewModel FeedViewModel { get; set; }
    }
}

/// <summary>
/// Equality looks only at MarketId and ExecutionProvider, so two different trades in the same
/// market through the same provider count as equal, and two nulls are equal.
/// </summary>
public class TradeItemViewModelComparer : IEqualityComparer<TradeItemViewModel>
{
	public bool Equals(TradeItemViewModel a, TradeItemViewModel b)
	{
		return a?.MarketId == b?.MarketId &&
		       a?.ExecutionProvider == b?.ExecutionProvider;
	}

	public int GetHashCode(TradeItemViewModel obj)
	{
		unchecked
		{
			int hash = 13;
			// The arithmetic is on nullable ints, so a null MarketId makes the sum null and resets
			// hash to 0, and a null ExecutionProvider makes the final hash 0; with hashes 5 and 2
			// the result is 13*7+5 = 96, then 96*7+2 = 674.
			hash = (hash * 7 + obj?.MarketId?.GetHashCode()) ?? 0;
			hash = (hash * 7 + obj?.ExecutionProvider?.GetHashCode()) ?? 0;

			return hash;
		}
	}
}
