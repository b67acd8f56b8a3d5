/*
 * Loads the open signals for one strategy and exposes them as a list of trade item view models,
 * along with loading, refreshing, error and empty flags for a view. Init must set the strategy id
 * before the view appears. OnViewAppearing subscribes to the query, and OnViewDisappearing
 * disposes that subscription. Each emission replaces the whole list, sorted newest-open first, and
 * resets the flags. The refresh command clears the list and resubscribes through the same
 * GetSignals path.
 */
using System;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading;
using System.Windows.Input;
using MvvmHelpers;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.UI.Models;
using Obberio.UI.Queries;
using Obberio.UI.Views.Positions;
using Obberio.UI.Views.UniversalTrade;
using Microsoft.Maui.Controls;

namespace Obberio.UI.Views.Profile;

public class
OpenStrategySignalsViewModel : BaseViewModel
    {
    private readonly OpenStrategySignalsQuery openSignalsQuery;
    /// <summary>
    /// Holds the live query subscription. GetSignals disposes the previous one before replacing it,
    /// so only one stream updates Items at a time.
    /// </summary>
    private IDisposable signalsSubscription;
    /// <summary>
    /// Set only by Init. If Init is not called before the view appears, the query receives 0.
    /// </summary>
    private int strategyId;
    private ObservableRangeCollection<TradeItemViewModel> items = new ObservableRangeCollection<TradeItemViewModel>();

    public ObservableRangeCollection<TradeItemViewModel> Items
        {
        get => items;
        set
            {
            if (Equals(items, value))
                {
                return;
                }

            items = value;
            OnPropertyChanged(nameof(Items));
            }
        }

    /// <summary>
    /// This setter and the flag setters below raise a change notification only when the value
    /// actually changes.
    /// </summary>
    private bool hasItems;
    public bool HasItems
        {
        get => hasItems;
        set
            {
            if (hasItems == value)
                {
                return;
                }

            hasItems = value;
            OnPropertyChanged(nameof(HasItems));
            }
        }

    private bool isLoading;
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
            OnPropertyChanged(nameof(IsLoading));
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
            OnPropertyChanged(nameof(IsRefreshing));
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
            OnPropertyChanged(nameof(HasError));
            }
        }

    public ICommand RefreshCommand { get; }
    public ICommand SignalProviderCommand { get; }

    public OpenStrategySignalsViewModel(OpenStrategySignalsQuery openSignalsQuery)
        {
        this.openSignalsQuery = openSignalsQuery;

        // The command can execute only while IsRefreshing is false.
        RefreshCommand = new Command(OnRefreshCommand,
                                        () => !IsRefreshing);
        }

    public void Init(int strategyId) => this.strategyId = strategyId;

    public override void OnViewAppearing()
        {
        base.OnViewAppearing();

        // The loading indicator shows only when the list is empty. When the view reappears with
        // items, the old rows stay visible while new data arrives.
        IsLoading = !Items.Any();
        GetSignals();
        }

    public override void OnViewDisappearing()
        {
        base.OnViewDisappearing();
        // Stops updates while the view is hidden. The null check covers a disappear that happens
        // before any appear.
        signalsSubscription?.Dispose();
        }

    private void GetSignals()
        {
        signalsSubscription?.Dispose();
        // Subscription work runs on the default scheduler. Results come back on the
        // synchronization context captured when GetSignals is called, so Items and the flags are
        // changed on that context rather than on a pool thread.
        signalsSubscription = openSignalsQuery.Get(strategyId)
                                                .SubscribeOn(Scheduler.Default)
                                                .ObserveOn(SynchronizationContext.Current)
                                                .Subscribe(signals =>
                                                {
                                                // Signals are sorted by open time, so one opened at
                                                // 11:00 comes before one opened at 10:00. Each
                                                // signal becomes an open CFD trade. ClosePrice takes
                                                // the current price because the trade is still open.
                                                // A missing Direction takes the enum's zero value
                                                // and maps to Buy only if that value is Buy;
                                                // otherwise it maps to Sell. ReplaceRange swaps the
                                                // whole contents in one step.
                                                Items.ReplaceRange(signals.OrderByDescending(x => x.OpenTimestamp)
                                                                            .Select(x => new TradeItemModel
                                                                                {
                                                                                Id = x.ExternalId,
                                                                                MarketId = x.MarketId,
                                                                                MarketName = x.MarketName,
                                                                                Quantity = x.Quantity,
                                                                                ProfitOrLoss = x.UnrealisedProfit,
                                                                                CurrentPrice = x.CurrentPrice,
                                                                                ClosePrice = x.CurrentPrice,
                                                                                CloseTimestamp = x.CloseTimestamp,
                                                                                TradeStatus = EnuTradeStatus.Open,
                                                                                TradeDirection = x.Direction.GetValueOrDefault() == Models.TradeDirection.Buy
                                                                                                        ? Domain.Enums.EnuTradeDirection.Buy
                                                                                                        : Domain.Enums.EnuTradeDirection.Sell,
                                                                                StopPrice = x.StopPrice,
                                                                                LimitPrice = x.LimitPrice,
                                                                                OpenTimestamp = x.OpenTimestamp,
                                                                                OpenPrice = x.OpenPrice,
                                                                                ProductType = ProductType.CFD,
                                                                                CurrencyCode = x.CurrencyCode
                                                                                })
                                                                            .Select(x => x.CreateViewModel()));
                                                // After a successful emission all indicators clear
                                                // and HasItems follows the new count. An empty
                                                // result therefore shows as no items rather than as
                                                // an error.
                                                IsLoading = false;
                                                IsRefreshing = false;
                                                HasError = false;
                                                HasItems = Items.Any();
                                                },
                                                _ =>
                                                {
                                                // On failure Items and HasItems are left unchanged.
                                                // After a refresh this means the list stays empty,
                                                // because OnRefreshCommand cleared it first.
                                                IsLoading = false;
                                                IsRefreshing = false;
                                                HasError = true;
                                                }
                                                );
        }

    private void OnRefreshCommand()
        {
        // Empties the list before refetching. IsLoading is forced false so that only the
        // refreshing indicator is shown while GetSignals resubscribes.
        Items?.Clear();
        IsLoading = false;
        IsRefreshing = true;

        GetSignals();
        }
    }
