/*
 * Shows the statistics of one group by subscribing to an observable query for that group's id and
 * copying each emitted model into bindable properties on the captured synchronization context.
 * Init picks the group and replaces any earlier subscription. Every emission goes through
 * OnGroupStats, which overwrites every scalar and rebuilds both collections. Setters raise change
 * notifications only when a value actually differs, and the two collection setters also notify
 * their derived Has flags.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using MvvmHelpers;
using Obberio.UI.Core.Queries;
using Obberio.UI.Models;

namespace Obberio.UI.Core.Views.Activity.Groups.Edit
{
    /// <summary>
    /// Bindable statistics for one group, populated entirely by the query subscription started in
    /// Init.
    /// </summary>
    public class GroupStatsViewModel : BaseViewModel
    {
        private ObservableCollection<TradeViewModel> _recentTrades;
        private ObservableCollection<string> _mostTradedMarkets;
        private decimal _totalTrades;
        private decimal _averageMonthlyTrades;
        private decimal _points;
        private decimal _averageMonthlyPoints;
        private decimal _lastMonthPoints;
        private decimal _pnL;
        private decimal _lowestPnl;
        private decimal _highestPnL;
        /// <summary>
        /// Holds the live query subscription so that a later Init can dispose it before subscribing
        /// for another group.
        /// </summary>
        private IDisposable _groupStatsSubscription;

        #region Properties

        public ObservableCollection<TradeViewModel> RecentTrades
        {
            get => _recentTrades;
            set
            {
                // ObservableCollection does not override Equals, so this is a reference check: a
                // new collection with the same items still counts as a change.
                if (Equals(RecentTrades, value))
                {
                    return;
                }

                _recentTrades = value;
                // HasRecentTrades is computed and has no setter, so its change is raised here
                // whenever the collection is swapped.
                OnPropertyChanged(nameof(HasRecentTrades));
                OnPropertyChanged(nameof(RecentTrades));
            }
        }

        /// <summary>
        /// A null collection and an empty one both give false.
        /// </summary>
        public bool HasRecentTrades => RecentTrades?.Any() ?? false;

        public ObservableCollection<string> MostTradedMarkets
        {
            get => _mostTradedMarkets;
            set
            {
                if (Equals(MostTradedMarkets, value))
                {
                    return;
                }

                _mostTradedMarkets = value;
                OnPropertyChanged(nameof(HasMostTradedMarkets));
                OnPropertyChanged(nameof(MostTradedMarkets));
            }
        }

        public bool HasMostTradedMarkets => MostTradedMarkets?.Any() ?? false;

        public decimal TotalTrades
        {
            get => _totalTrades;
            set
            {
                // decimal equality ignores scale, so setting 1.00m over 1.0m counts as no change
                // and raises nothing.
                if (decimal.Equals(_totalTrades, value))
                {
                    return;
                }

                _totalTrades = value;
                OnPropertyChanged(nameof(TotalTrades));
            }
        }

        public decimal AverageMonthlyTrades
        {
            get => _averageMonthlyTrades;
            set
            {
                if (decimal.Equals(_averageMonthlyTrades, value))
                {
                    return;
                }

                _averageMonthlyTrades = value;
                OnPropertyChanged(nameof(AverageMonthlyTrades));
            }
        }

        public decimal Points
        {
            get => _points;
            set
            {
                if (decimal.Equals(_points, value))
                {
                    return;
                }

                _points = value;
                OnPropertyChanged(nameof(Points));
            }
        }

        public decimal AverageMonthlyPoints
        {
            get => _averageMonthlyPoints;
            set
            {
                if (decimal.Equals(_averageMonthlyPoints, value))
                {
                    return;
                }

                _averageMonthlyPoints = value;
                OnPropertyChanged(nameof(AverageMonthlyPoints));
            }
        }

        public decimal LastMonthPoints
        {
            get => _lastMonthPoints;
            set
            {
                if (decimal.Equals(_lastMonthPoints, value))
                {
                    return;
                }

                _lastMonthPoints = value;
                OnPropertyChanged(nameof(LastMonthPoints));
            }
        }

        public decimal TotalPnL
        {
            get => _pnL;
            set
            {
                if (decimal.Equals(_pnL, value))
                {
                    return;
                }

                _pnL = value;
                OnPropertyChanged(nameof(TotalPnL));
            }
        }

        public decimal LowestPnL
        {
            get => _lowestPnl;
            set
            {
                if (decimal.Equals(_lowestPnl, value))
                {
                    return;
                }

                _lowestPnl = value;
                OnPropertyChanged(nameof(LowestPnL));
            }
        }

        public decimal HighestPnL
        {
            get => _highestPnL;
            set
            {
                if (decimal.Equals(_highestPnL, value))
                {
                    return;
                }

                _highestPnL = value;
                OnPropertyChanged(nameof(HighestPnL));
            }
        }

        #endregion

        /// <summary>
        /// Source of the group statistics stream, supplied through the constructor.
        /// </summary>
        private readonly IGroupStatsQuery groupStatsQuery;

        public GroupStatsViewModel(IGroupStatsQuery groupStatsQuery)
        {
            this.groupStatsQuery = groupStatsQuery;
        }

        /// <summary>
        /// Captures SynchronizationContext.Current of the calling thread, so the handlers run on
        /// whatever thread calls Init, usually the UI thread that owns the bindings.
        /// </summary>
        public void Init(string groupId)
        {
            // Stops the previous group's stream so its emissions cannot overwrite the new group's
            // values.
            _groupStatsSubscription?.Dispose();
            _groupStatsSubscription = groupStatsQuery.GetByGroupId(groupId)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(OnGroupStats, OnGroupStatsError);
        }

        /// <summary>
        /// Runs once per emission. Unchanged scalars stay silent, but both collections are rebuilt
        /// as new instances, so their notifications fire on every emission.
        /// </summary>
        private void OnGroupStats(GroupStatsModel model)
        {
            TotalPnL = model.Pnl;
            HighestPnL = model.HighestPnl;
            LowestPnL = model.LowestPnl;
            Points = model.Points;
            AverageMonthlyPoints = model.AverageMonthlyPoints;
            LastMonthPoints = model.LastMonthPoints;
            TotalTrades = model.TotalTrades;
            AverageMonthlyTrades = model.AverageMonthlyTrades;
            SetMostTradedMarkets(model);
            SetRecentTrades(model);
        }

        private void SetRecentTrades(GroupStatsModel model)
        {
            // A null MostRecentClosedTrades becomes an empty array, so the view gets an empty
            // collection and HasRecentTrades becomes false rather than the collection becoming
            // null.
            var recentTradeViewModels = (model.MostRecentClosedTrades == null
                ? null
                : model.MostRecentClosedTrades
                    .Select(trade => new TradeViewModel()
                    {
                        MarketName = trade.MarketName,
                        ProfitOrLoss = trade.RealisedPnL,
                        CurrencyCode = trade.CurrencyCode
                    })
                    .ToArray()) ?? new TradeViewModel[0];

            try
            {
                RecentTrades = new ObservableCollection<TradeViewModel>(recentTradeViewModels ??
                                                                        new TradeViewModel[0]);
            }
            catch (AggregateException)
            {
                // ignored
            }
        }

        private void SetMostTradedMarkets(GroupStatsModel model)
        {
            // Duplicate names collapse with the default string comparison, so markets named A, B,
            // A give two entries; a null TopTradedMarkets gives an empty collection.
            var mostTradedMarkets = (model.TopTradedMarkets == null
                ? null
                : model.TopTradedMarkets.Select(market => market.MarketName).Distinct()
                    .ToArray()) ?? new string[0];

            MostTradedMarkets = new ObservableCollection<string>(mostTradedMarkets);
        }

        /// <summary>
        /// In Rx an error ends the sequence, so no further stats arrive until Init is called again,
        /// and the properties keep their last values.
        /// </summary>
        private void OnGroupStatsError(Exception ex)
        {
        }
    }
}
