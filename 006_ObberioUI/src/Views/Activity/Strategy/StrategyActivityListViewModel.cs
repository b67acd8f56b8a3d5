/*
 * Loads the activity list of either a copier or a strategy when the view appears and keeps prices
 * on its open items current. LoadFeed chooses the copier query if a copier id is set, otherwise
 * the strategy query. It runs that query off the UI thread and delivers results on the
 * synchronization context captured at the call. OnFeedItems merges each batch into Items by id,
 * newest first. After the query completes, prices for the open items' markets are streamed,
 * sampled per market, and written into each matching item's current price and unrealised profit or
 * loss. When the view disappears, both stream subscriptions are disposed and the services are
 * asked to unsubscribe.
 */
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using MvvmHelpers;
using MvvmHelpers.Commands;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Extensions;
using Obberio.Domain.Streaming;
using Obberio.Infrastructure;
using Obberio.UI.Extensions;
using Obberio.UI.Models;
using Obberio.UI.Queries;
using Obberio.UI.Views.Positions;
using Obberio.UI.Views.UniversalTrade;
using Obberio.Domain.Enums;
using PriceUpdateModel = Obberio.Domain.DomainEntities.PriceUpdateModel;
using TradeDirection = Obberio.Domain.Enums.TradeDirection;
using ShareViewModel = Obberio.UI.Core.Views.UniversalTrade.ShareViewModel;


namespace Obberio.UI.Views.Activity.Strategy;

public class StrategyActivityListViewModel : BaseViewModel, ISocialTrade, INavigationAware, IActionTrade, IErrorAware
{
    #region Fields

    private readonly StrategyActivityQuery strategyActivityQuery;
    private readonly CopierActivityQuery copierActivityQuery;
    private readonly IPriceStream priceStream;
    private readonly ITradeStream tradeStream;
    private readonly IUserSettings userSettings;
    private readonly IExecutionSettings executionSettings;
     
     /// <summary>
     /// Starts as an empty collection, so the Items! accesses below find a collection unless the
     /// setter is given null.
     /// </summary>
     private MvvmHelpers.ObservableRangeCollection<TradeItemViewModel> items = [];
    // Compare by CloseTimestamp || OpenTimestamp (nulls are fallbacked to DateTime.MinValue via GetValueOrDefault)
    private readonly IComparer<TradeItemViewModel> displayOrder = Comparer<TradeItemViewModel>.Create((x, y) =>
    (y.CloseTimestamp ?? y.OpenTimestamp).GetValueOrDefault()
        .CompareTo((x.CloseTimestamp ?? x.OpenTimestamp).GetValueOrDefault()));
                                               
    /// <summary>
    /// Market ids from the last price subscription; UnsubscribePriceStream compares a new list
    /// against these to release only the markets that dropped out.
    /// </summary>
    List<string> subscribedMarketIds = [];
    
    string? currentUserId;
    IDisposable? pricesSubscription;
    private IDisposable? tradeStreamSubscription;

    private bool isLoading;
    private bool hasError;
    private bool isRefreshing;
    private bool hasAtLeastOneItem;
    private bool isCurrentUser;
    private ImageSource? notificationIcon;
    private ICommand? nextPageCommand;
    private ICommand? marketCommand;
    private ICommand? editCommand;
    private ICommand? closeCommand;
    private ICommand? copyCommand;
    private ICommand? inverseCommand;
    private ICommand? shareCommand;

    #endregion

    #region Constructor

    public StrategyActivityListViewModel(
        StrategyActivityQuery strategyActivityQuery, 
        CopierActivityQuery copierActivityQuery, 
        IPriceStream priceStream,
        ITradeStream tradeStream,
        IUserSettings userSettings,
        IExecutionSettings executionSettings)
    {
        this.strategyActivityQuery = strategyActivityQuery;
        this.copierActivityQuery = copierActivityQuery;
        this.priceStream = priceStream;
        this.tradeStream = tradeStream;
        this.userSettings = userSettings;
        this.executionSettings = executionSettings;

        RetryCommand = new Microsoft.Maui.Controls.Command(OnRetry);
        RefreshCommand = new Microsoft.Maui.Controls.Command(OnRefresh);
        NextPageCommand = new Microsoft.Maui.Controls.Command(OnNextPageCommand);

        MarketCommand = new AsyncCommand<TradeItemViewModel>(vm => this.OnMarketCommand(vm));
        EditCommand = new AsyncCommand<TradeItemViewModel>(vm => this.OnTradeEditCommand(vm));
        CloseCommand = new AsyncCommand<TradeItemViewModel>(vm => this.OnTradeCloseCommand(vm));
        // A share target carries either a trade id or an order id, not both: for an order item Id
        // goes to OrderId and TradeId stays null, and for a trade item it is the reverse.
        ShareCommand = new AsyncCommand<TradeSocialViewModel>(vm => this.OnShareCommand(new ShareViewModel.NavParameter
        {
            ExecutionProvider = vm.ExecutionProvider,
            TradeId = vm.IsOrder ? null : vm.Id,
            OrderId = vm.IsOrder ? vm.Id : null
        }));
    }

    #endregion

    #region Properties

    public bool IsLoading
    {
        get => isLoading;
        set => SetProperty(ref isLoading, value);
    }

    public bool HasError
    {
        get => hasError;
        set => SetProperty(ref hasError, value);
    }

    public bool IsRefreshing
    {
        get => isRefreshing;
        set => SetProperty(ref isRefreshing, value);
    }

    public bool HasAtLeastOneItem
    {
        get => hasAtLeastOneItem;
        set => SetProperty(ref hasAtLeastOneItem, value);
    }

    public bool IsCurrentUser
    {
        get => isCurrentUser;
        set => SetProperty(ref isCurrentUser, value);
    }

    public ICommand RefreshCommand { get; }

    public ICommand RetryCommand { get; }

    public ImageSource? NotificationIcon
    {
        get => notificationIcon;
        set => SetProperty(ref notificationIcon, value);
    }

    public ObservableRangeCollection<TradeItemViewModel>? Items
    {
        get => items;
        set => SetProperty(ref items, value);
    }

    public ICommand? NextPageCommand
    {
        get => nextPageCommand;
        set => SetProperty(ref nextPageCommand, value);
    }

    #endregion

    #region Trade Commands

    public ICommand? MarketCommand
    {
        get => marketCommand;
        set => SetProperty(ref marketCommand, value);
    }

    public ICommand? EditCommand
    {
        get => editCommand;
        set => SetProperty(ref editCommand, value);
    }

    public ICommand? CloseCommand
    {
        get => closeCommand;
        set => SetProperty(ref closeCommand, value);
    }

    public ICommand? CopyCommand
    {
        get => copyCommand;
        set => SetProperty(ref copyCommand, value);
    }

    public ICommand? InverseCommand
    {
        get => inverseCommand;
        set => SetProperty(ref inverseCommand, value);
    }
    
    public ICommand? ShareCommand
    {
        get => shareCommand;
        set => SetProperty(ref shareCommand, value);
    }

    #endregion

    #region Event handlers

    public void Init()
    {
        currentUserId = userSettings.GetUserId();
        IsCurrentUser = true;
    }

    public override void OnViewAppearing()
    {
        base.OnViewAppearing();
        // IsLoading is cleared again only by OnCompleted or OnError once the query started in
        // LoadFeed finishes.
        IsLoading = true;
        LoadFeed();
    }

    public override void OnViewDisappearing()
    {
        base.OnViewDisappearing();
        // An empty keep-list excludes nothing, so every market from the last subscription is
        // released.
        UnsubscribePriceStream([]);
        UnsubscribeTradeStream();
    }

    void SubscribePrice()
    {
        // Only open items (no CloseTimestamp) with a market id need prices; they are deduplicated
        // with TradeItemViewModelComparer before their ids are taken.
        var currentIds = Items!
            .OfType<TradeItemViewModel>()
            .Where(vm => vm.CloseTimestamp == null && !string.IsNullOrEmpty(vm.MarketId))
            .Distinct(new TradeItemViewModelComparer())
            .Select(p => p.MarketId!)
            .ToList();

        // Markets still in currentIds are kept, so only markets that are no longer open are
        // released before the new subscription is made.
        UnsubscribePriceStream(currentIds);

        // Each batch is flattened and nulls are dropped. Sampling each market group separately
        // every 900 ms passes at most the latest update per market per window, without a busy
        // market hiding quieter ones. Results are marshalled to the context current at this call,
        // and stream errors are swallowed.
        pricesSubscription = priceStream.Subscribe(currentIds).SelectMany(m => m)
            .Where(m => m != null).GroupBy(m => m!.MarketId)
            .Select(g => g.Sample(TimeSpan.FromMilliseconds(900)))
            .Merge().SubscribeOn(Scheduler.Default)
            .ObserveOn(SynchronizationContext.Current)
            .Subscribe(OnPriceReceived, _ => { });

        // A copy is stored so the next call can diff against exactly what was subscribed.
        subscribedMarketIds = [..currentIds];
    }

    void OnPriceReceived(PriceUpdateModel? update)
    {
        if (update is null)
            return;
    
        foreach (var item in Items!.OfType<TradeItemViewModel>()
                     .Where(t => string.Equals(t.MarketId, update.MarketId, StringComparison.Ordinal))
                     .Where(t => t.CloseTimestamp is null))
        {
            // Buy items take the update's Sell price and sell items take its Buy price; with Buy
            // 1.2010 and Sell 1.2008, a Buy item gets CurrentPrice 1.2008.
            var currentPrice = item.TradeDirection == TradeDirection.Buy? update.Sell : update.Buy;
            item.CurrentPrice = currentPrice;
            // Profit or loss is recomputed from the item's open price and the new current price on
            // every sampled update.
            item.ProfitOrLoss = item.ToUnrealisedPnl(item.OpenPrice, currentPrice);
        }
    }
    
    void UnsubscribePriceStream(List<string> marketIds)
    {
        pricesSubscription?.Dispose();

        // With subscribedMarketIds [A, B] and marketIds [B, C], only A is unsubscribed here; C is
        // subscribed afterwards by SubscribePrice.
        var idsToUnsubscribe = subscribedMarketIds
            .Where(id => !marketIds.Contains(id))
            .ToList();

        // The unsubscribe task is started and its result ignored; a failure is logged.
        priceStream.Unsubscribe(idsToUnsubscribe)
            .ToObservable().Subscribe(_ => {}, ex => ex.Log());
    }

    public class ItemVisibilityUpdate
    {
        public bool IsVisible { get; set; }

        public BaseViewModel? FeedViewModel { get; set; }
    }

    #endregion

    #region Other Trade Updates
    
    void SubscribeTradeStream()
    {
        // Disposing first means each completed load, including every refresh, replaces the
        // previous subscription rather than adding another.
        tradeStreamSubscription?.Dispose();
       
        tradeStreamSubscription = tradeStream.Subscribe()
            .SubscribeOn(Scheduler.Default)
            .ObserveOn(SynchronizationContext.Current)
            .Subscribe(models =>
                {
                    if(Items is not null && Items.Any())
                    {
                    }
                },
                _ =>
                {

                }, () =>
                {
                });
    }

    void UnsubscribeTradeStream()
    {
        tradeStreamSubscription?.Dispose();
        // As with prices, the unsubscribe task runs without being awaited and a failure is only
        // logged.
        tradeStream.Unsubscribe().ToObservable().Subscribe(_ => {}, ex => ex.Log());
    }
    #endregion
    
    #region Privates
    /// <summary>
    /// Unlike OnRefresh this raises IsLoading. Both clear Items before reloading, so OnFeedItems
    /// merges into an empty list.
    /// </summary>
    void OnRetry()
    {
        HasError = false;
        IsLoading = true;

        Items?.Clear();

        LoadFeed();
    }

    void OnRefresh()
    {
        HasError = false;

        Items?.Clear();

        LoadFeed();
    }


    void LoadFeed()
    {
        // The copier id takes precedence over the strategy id. If neither is set, no query runs
        // and neither OnCompleted nor OnError is called.
        if (executionSettings.GetCopierId() is not null)
        {
            copierActivityQuery.Get(executionSettings.GetCopierId()!.Value, null)
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(OnFeedItems, OnError, OnCompleted);
        }
        else if (executionSettings.GetStrategyId() is not null)
        {
            strategyActivityQuery.Get(executionSettings.GetStrategyId()!.Value, null)
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(OnFeedItems, OnError, OnCompleted);
        }
    }

    void OnNextPageCommand()
    {
        
    }


    void OnFeedItems(IEnumerable<SignalModel>? models)
    {
        // An empty batch leaves Items untouched.
        if (!models!.Any())
            return;

        models!.ToList().ForEach(update =>
        {
            // Rows are matched by Id against the signal's ExternalId. An unknown id is inserted
            // and a known one is updated in place, so repeated batches add no duplicate rows.
            var item = Items!.FirstOrDefault(pi => pi.Id == update.ExternalId);

            if (item is null)
            {
                // displayOrder sorts descending by close time, falling back to open time: an item
                // closed at 10:05 goes ahead of one still open since 09:00.
                Items!.AddSorted(update.CreateViewModel(), displayOrder);
                
                return;
            }

            item.UpdateViewModel(update);
        });
    }

    void OnCompleted()
    {
        // Emptiness is judged only after the whole feed has arrived. Price streaming starts here
        // because SubscribePrice reads the final set of open items.
        HasAtLeastOneItem = Items!.Any();

        IsRefreshing = false;
        IsLoading = false;
        HasError = false;

        SubscribePrice();
        SubscribeTradeStream();
    }

    void OnError(Exception ex)
    {
        ex.Log();

        // All busy flags are reset so the view leaves its loading state, and HasAtLeastOneItem
        // counts any items that arrived before the failure.
        IsBusy = false;
        IsRefreshing = false;
        IsLoading = false;
        HasError = true;
        HasAtLeastOneItem = Items?.Any() == true;
    }

    #endregion
}
