/*
 * Shows a copier's closed copied trades, fetched from a query in 28-day windows of close time and
 * turned into trade item view models. Init must set the copier id before the view appears.
 * Appearing starts the window ending now only when the list is empty, and disappearing disposes
 * the running subscription. Each result whose trade Id is already listed is skipped; the rest are
 * added through AddSorted with a newest-first comparer. Refresh clears the list and reloads the
 * latest window, while load-more asks for the window before the oldest loaded trade.
 */
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.UI.Extensions;
using Obberio.UI.Models;
using Obberio.UI.Queries;
using Obberio.UI.Services;
using Obberio.UI.Views.UniversalTrade;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Concurrency;
using System.Windows.Input;


namespace Obberio.UI.Views.Profile
{
    public class ClosedCopierSignalsViewModel : BaseViewModel
    {
        private readonly ClosedCopierSignalsQuery closedSignalsQuery;

        private MvvmHelpers.ObservableRangeCollection<CopiedTradeItemViewModel> items =
            new MvvmHelpers.ObservableRangeCollection<CopiedTradeItemViewModel>();

        public MvvmHelpers.ObservableRangeCollection<CopiedTradeItemViewModel> Items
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

        /// <summary>
        /// Sorts the newest close first because y is compared with x. For example, a trade closed 2
        /// March against one closed 5 March gives a positive result, so the 2 March trade goes
        /// after it. When y has no close time the result falls back to 1, so x is placed after it.
        /// </summary>
        private readonly IComparer<CopiedTradeItemViewModel> displayOrder =
            Comparer<CopiedTradeItemViewModel>.Create((x, y) =>
                y?.Trade.CloseTimestamp?.CompareTo(x?.Trade?.CloseTimestamp) ?? 1);

        private bool hasItems;
        private bool isLoading;
        private bool isRefreshing;
        private bool hasError;

        /// <summary>
        /// Holds at most one fetch; each new fetch and each disappearance disposes it.
        /// </summary>
        private IDisposable signalsSubscription;
        /// <summary>
        /// Stays 0 until Init is called, and is sent with every query.
        /// </summary>
        private int copierId;
        /// <summary>
        /// Start of the last window that completed; null until then. It lets load-more page past
        /// windows that held no trades.
        /// </summary>
        private DateTime? pagedFrom;

        public ClosedCopierSignalsViewModel(ClosedCopierSignalsQuery closedSignalsQuery)
        {
            this.closedSignalsQuery = closedSignalsQuery;

            RefreshCommand = new Command(OnRefreshCommand);
            LoadMoreCommand = new Command(OnLoadMoreCommand);
        }

        public void Init(int copierId)
        {
            this.copierId = copierId;
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();

            // Fetching only when the list is empty keeps earlier items when the view returns,
            // instead of requesting them again.
            IsLoading = !Items.Any();
            if (IsLoading)
                GetSignals();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            signalsSubscription?.Dispose();
        }

        private void GetSignals()
        {
            var to = DateTime.Now;
            var from = to.AddDays(-28);
            GetSignalsInRange(from, to);
        }

        private void GetSignalsInRange(DateTime from, DateTime to)
        {
            // ObserveOn captures the current context, so this must be called on the UI thread for
            // Items to be changed there. Each call disposes and replaces the stored subscription.
            signalsSubscription?.Dispose();
            // SubscribeOn moves the subscription, and so the start of the query, onto the default
            // scheduler rather than the UI thread.
            signalsSubscription = closedSignalsQuery.Get(copierId, from, to)
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(signals =>
                    {
                        // Every signal becomes a closed binary-option trade. Only a direction
                        // equal to Buy maps to Buy and any other value maps to Sell; a missing
                        // direction is compared as the enum's default value.
                        signals.Select(x => new CopiedTradeItemViewModel
                            {
                                StrategyId = x.StrategyId,
                                StrategyName = x.StrategyName,
                                Trade = new TradeItemViewModel
                                {
                                    Id = x.ExternalId,
                                    MarketId = x.MarketId,
                                    MarketName = x.MarketName,
                                    Quantity = x.Quantity,
                                    ProfitOrLoss = x.RealisedProfit,
                                    CurrentPrice = x.ClosePrice,
                                    CloseTimestamp = x.CloseTimestamp,
                                    TradeStatus = TradeStatus.Closed,
                                    StopPrice = x.StopPrice,
                                    LimitPrice = x.LimitPrice,
                                    OpenTimestamp = x.OpenTimestamp,
                                    OpenPrice = x.OpenPrice,
                                    TradeDirection = x.Direction.GetValueOrDefault() == Models.TradeDirection.Buy
                                        ? Domain.Enums.TradeDirection.Buy
                                        : Domain.Enums.TradeDirection.Sell,
                                    ProductType = ProductType.BinaryOption,
                                    CurrencyCode = x.CurrencyCode,
                                }
                            }).ToList()
                            .ForEach(update =>
                            {
                                // Skips any trade whose Id is already listed. Load-more ranges can end
                                // exactly at the oldest loaded close time, so the boundary trade
                                // comes back again and must not be added twice.
                                if (Items.FirstOrDefault(pi => pi.Trade?.Id == update.Trade?.Id) != null) return;
                                Items.AddSorted(update, displayOrder);
                            });
                    },
                    ex =>
                    {
                        // On failure the busy flags are cleared and HasError is raised, but
                        // pagedFrom and HasItems keep their earlier values, so the next load-more
                        // works from the same boundary as before.
                        IsBusy = false;
                        IsRefreshing = false;
                        IsLoading = false;
                        HasError = true;
                    }
                    , () =>
                    {
                        // Completion records where this window started and recomputes HasItems
                        // from the whole list, so an empty window still moves paging back.
                        IsRefreshing = false;
                        IsLoading = false;
                        HasError = false;
                        pagedFrom = from;
                        HasItems = Items.Any();
                    });
        }

        private void OnRefreshCommand()
        {
            // A pull while the first load runs is ignored and its indicator turned off, leaving
            // that load to finish.
            if (IsLoading)
            {
                IsRefreshing = false;
                return;
            }

            // Clearing first is needed because the Id check would otherwise skip every trade
            // already listed and keep the old copies.
            Items?.Clear();

            IsLoading = false;
            IsRefreshing = true;
            GetSignals();
        }

        private void OnLoadMoreCommand()
        {
            // Ignored while a refresh or first load runs, since starting a fetch would dispose
            // theirs.
            if (IsRefreshing || IsLoading) return;

            // Ordering newest first and taking the last gives the oldest close time. A trade
            // without a close time counts as DateTime.MinValue, so it lands last and the next
            // check stops paging; an empty list stops it too.
            var last = Items?.Where(x => x.Trade != null).OrderByDescending(x => x.Trade.CloseTimestamp.GetValueOrDefault())
                .LastOrDefault();
            if (last == null || last.Trade?.CloseTimestamp == null) return;

            // Pages back one more 28-day window that ends at the oldest loaded close time, or at the
            // start of the last loaded window if that is earlier. For example, an oldest close at
            // 29 March 10:00 requests 1 March 10:00 to 29 March 10:00.
            var end = pagedFrom.HasValue && pagedFrom.Value < last.Trade.CloseTimestamp.Value
                ? pagedFrom.Value
                : last.Trade.CloseTimestamp.Value;
            var from = end.AddDays(-28);
            GetSignalsInRange(from, end);
        }
    }
}
