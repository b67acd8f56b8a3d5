/*
 * Shows the open trades being copied for one copier and keeps them current while the view is
 * visible. Init stores the copier id, and each appearance or refresh calls GetSignals, which
 * replaces the single query subscription held in signalsSubscription. The query runs on the
 * default scheduler, and results come back on the synchronization context that is current when
 * GetSignals runs. Each emission rebuilds Items newest first and resets the loading, refreshing,
 * error and empty-state flags. Disappearing disposes the subscription, so no updates arrive while
 * the view is hidden.
 */
using MvvmHelpers;
using MvvmHelpers.Commands;
using Obberio.UI.Extensions;
using Obberio.UI.Queries;
using Obberio.UI.Views.UniversalTrade;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Command = Microsoft.Maui.Controls.Command;

namespace Obberio.UI.Views.Profile;

public class OpenCopierSignalsViewModel : BaseViewModel
{
    readonly OpenCopierSignalsQuery openSignalsQuery;

    /// <summary>
    /// Holds only the latest query subscription, because GetSignals disposes the previous one
    /// before it stores a new one.
    /// </summary>
    IDisposable signalsSubscription;

    /// <summary>
    /// Set by Init, which must run before the view first appears, or GetSignals queries with the
    /// default of 0.
    /// </summary>
    int copierId;

    bool hasPositions;
    bool isLoading;
    bool isRefreshing;
    bool hasError;
    bool hasItems;

    ObservableRangeCollection<CopiedTradeItemViewModel> items = new ObservableRangeCollection<CopiedTradeItemViewModel>();

    /// <summary>
    /// Orders trades by MarketName with ordinal-free string comparison; when x has a null
    /// MarketName the result is 1, so for example null against "EURUSD" places the null-named trade
    /// after it.
    /// </summary>
    readonly IComparer<TradeItemViewModel> displayOrder = Comparer<TradeItemViewModel>.Create((x, y) =>
    {
        return x.MarketName?.CompareTo(y.MarketName) ?? 1;
    });

    public ObservableRangeCollection<CopiedTradeItemViewModel> Items
    {
        // The setter raises a change only when a different collection instance is assigned;
        // ReplaceRange and Clear change the contents without going through it.
        get => items; set
        {
            if (Equals(items, value))
            {
                return;
            }

            items = value;
            OnPropertyChanged();
        }
    }

    public bool HasPositions
    {
        get => hasPositions; set
        {
            if (hasPositions == value)
            {
                return;
            }

            hasPositions = value;
            OnPropertyChanged();
        }
    }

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
            OnPropertyChanged();
        }
    }

    public ICommand RefreshCommand { get; }
    public ICommand SignalProviderCommand { get; }

    public OpenCopierSignalsViewModel(OpenCopierSignalsQuery openSignalsQuery)
    {
        this.openSignalsQuery = openSignalsQuery;

        RefreshCommand = new Command(OnRefreshCommand);
        // The command can run only while the base view model's IsBusy is false.
        SignalProviderCommand = new AsyncCommand<string>(OnSignalProviderCommand, (_) => !IsBusy);
    }

    public void Init(int copierId)
    {
        this.copierId = copierId;
    }

    public override void OnViewAppearing()
    {
        base.OnViewAppearing();
        // The full-screen loading state appears only when there is nothing to show yet; returning
        // to a view that already has items keeps the old list visible while it reloads quietly.
        IsLoading = !Items.Any();
        GetSignals();
    }

    public override void OnViewDisappearing()
    {
        base.OnViewDisappearing();
        // The next OnViewAppearing subscribes again through GetSignals.
        signalsSubscription?.Dispose();
    }

    void GetSignals()
    {
        // Disposing first keeps an appearance and a refresh from leaving two streams that both
        // write into Items.
        signalsSubscription?.Dispose();
        signalsSubscription = openSignalsQuery.Get(copierId)
                                              .SubscribeOn(Scheduler.Default)
                                              .ObserveOn(SynchronizationContext.Current)
                                              .Subscribe((signals) =>
                                              {
                                                  // ReplaceRange swaps the whole list with one change
                                                  // notification, sorted by OpenTimestamp descending.
                                                  // Every row is marked Open and CFD. Only a Buy
                                                  // direction maps to Buy. Any other value maps to
                                                  // Sell, and so does a null direction, unless Buy is
                                                  // that enum's default value.
                                                  Items.ReplaceRange(signals.OrderByDescending(x => x.OpenTimestamp)
                                                                                 .Select(x => new CopiedTradeItemViewModel()
                                                                                 {
                                                                                     StrategyId = x.StrategyId,
                                                                                     StrategyName = x.StrategyName,
                                                                                     Trade = new TradeItemViewModel()
                                                                                     {
                                                                                         Id = x.ExternalId,
                                                                                         MarketId = x.MarketId,
                                                                                         MarketName = x.MarketName,
                                                                                         Quantity = x.Quantity,
                                                                                         ProfitOrLoss = x.UnrealisedProfit,
                                                                                         CurrentPrice = x.CurrentPrice,
                                                                                         CloseTimestamp = x.CloseTimestamp,
                                                                                         TradeStatus = Domain.Enums.TradeStatus.Open,
                                                                                         StopPrice = x.StopPrice,
                                                                                         LimitPrice = x.LimitPrice,
                                                                                         OpenTimestamp = x.OpenTimestamp,
                                                                                         OpenPrice = x.OpenPrice,
                                                                                         TradeDirection = x.Direction.GetValueOrDefault() == Models.TradeDirection.Buy ? Domain.Enums.TradeDirection.Buy : Domain.Enums.TradeDirection.Sell,
                                                                                         ProductType = Obberio.Domain.DomainEntities.ProductType.CFD,
                                                                                         CurrencyCode = x.CurrencyCode,                                                                             
                                                                                     },
                                                                                 }));
                                                  IsLoading = false;
                                                  IsRefreshing = false;
                                                  HasError = false;
                                                  // HasItems is derived after the replace, so an empty
                                                  // result with no error gives HasItems false and
                                                  // HasError false, which is the empty state rather
                                                  // than the error state.
                                                  HasItems = Items.Any();
                                              }, (_) =>
                                              {
                                                  // A failing query raises the error flag and ends
                                                  // both the first-load spinner and a
                                                  // pull-to-refresh.
                                                  IsLoading = false;
                                                  IsRefreshing = false;
                                                  // Items is left untouched here, so rows from an
                                                  // earlier successful load stay on screen. After an
                                                  // error the observable sequence has ended, and
                                                  // nothing more arrives until GetSignals subscribes
                                                  // again.
                                                  HasError = true;
                                              });
    }

    void OnRefreshCommand()
    {
        // Clearing before the new query means the list is empty until the first emission arrives.
        // IsLoading is set to false so that only the refresh indicator shows, not both spinners.
        Items?.Clear();
        IsLoading = false;
        IsRefreshing = true;
        GetSignals();
    }

    Task OnSignalProviderCommand(string signalProviderUserId)
    {
        return Task.CompletedTask;
    }
}
