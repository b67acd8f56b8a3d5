/*
 * When the page appears, picks a stats feed from the navigation object and copies each model's
 * inception profitability and trade figures into bindable properties; disappearing disposes the
 * feed. Init must run before OnViewAppearing, because without a navigation object, or with neither
 * id set, no feed is subscribed and the properties keep their earlier values.
 */
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using Obberio.Domain.DomainEntities;
using Obberio.UI.Extensions;
using Obberio.UI.Queries;

namespace Obberio.UI.Views.Profile;

/// <summary>
/// Missing in 006, written from its callers (StrategyViewModel, CopierViewModel) and StatsView: a strategy's or
/// copier's stats from IStatsQuery while the page shows, under the names StatsView binds (007's ProfileViewModel,
/// a user's stats, has the same).
/// </summary>
public class StatsViewModel : BaseViewModel
{
    private readonly IStatsQuery statsQuery;
    /// <summary>
    /// Set only by Init; read on every appearance, so a later Init changes the feed the next time
    /// the page shows.
    /// </summary>
    private NavObj nav;
    private IDisposable statsSubscription;
    private bool isSimulated;
    private decimal accountPnl;
    private decimal? accountReturn;
    private decimal maxDrawdown;
    private string accountCurrencyCode;
    private decimal totalTrades;
    private decimal min;
    private decimal max;

    public StatsViewModel(IStatsQuery statsQuery)
    {
        this.statsQuery = statsQuery;
    }

    public bool IsSimulated { get => isSimulated; set => SetProperty(ref isSimulated, value); }

    public decimal AccountPnl { get => accountPnl; set => SetProperty(ref accountPnl, value); }

    public decimal? AccountReturn { get => accountReturn; set => SetProperty(ref accountReturn, value); }

    public decimal MaxDrawdown { get => maxDrawdown; set => SetProperty(ref maxDrawdown, value); }

    public string AccountCurrencyCode { get => accountCurrencyCode; set => SetProperty(ref accountCurrencyCode, value); }

    public decimal TotalTrades { get => totalTrades; set => SetProperty(ref totalTrades, value); }

    public decimal Min { get => min; set => SetProperty(ref min, value); }

    public decimal Max { get => max; set => SetProperty(ref max, value); }

    public void Init(NavObj nav) => this.nav = nav;

    public override void OnViewAppearing()
    {
        base.OnViewAppearing();
        // The strategy id wins when both are set: StrategyId 5 with CopierId 9 asks
        // GetByStrategyId(5). Neither id gives null.
        var stats = nav?.StrategyId is int strategyId ? statsQuery.GetByStrategyId(strategyId)
            : nav?.CopierId is int copierId ? statsQuery.GetByCopierId(copierId) : null;
        // Disposed before reassignment so re-appearing never leaves two feeds writing the same
        // properties.
        statsSubscription?.Dispose();
        // With a null feed the field becomes null, so a later disappearance has nothing to
        // dispose.
        statsSubscription = stats?.SubscribeOn(Scheduler.Default)
            .ObserveOn(SynchronizationContext.Current)
            .Subscribe(model =>
            {
                // A null model is skipped, leaving the values from the previous model shown.
                if (model is null)
                {
                    return;
                }

                // Only the since-inception figures are read; a missing section yields null here
                // rather than an exception.
                var profitability = model.Profitability?.Inception;
                var trades = model.Trades?.Inception;
                AccountCurrencyCode = model.CurrencyCode;
                // Missing figures fall back to 0, except AccountReturn, which stays null when
                // there is no return.
                AccountPnl = profitability?.RealisedPnl ?? 0;
                AccountReturn = profitability?.RealisedReturn;
                MaxDrawdown = profitability?.MaxDrawdown ?? 0;
                TotalTrades = trades?.Total ?? 0;
                Min = trades?.MinPerMonth ?? 0;
                Max = trades?.MaxPerMonth ?? 0;
            }, ex => ex.Log());
    }

    public override void OnViewDisappearing()
    {
        base.OnViewDisappearing();
        statsSubscription?.Dispose();
    }

    /// <summary>
    /// Navigation argument for Init; only one of the two ids is expected to be set.
    /// </summary>
    public class NavObj
    {
        public int? StrategyId { get; set; }
        public int? CopierId { get; set; }
    }
}
