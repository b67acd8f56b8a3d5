/*
 * Keeps the account figures current only while the view shows. Each appearance re-reads the
 * currency code from settings and subscribes to the account resources stream, and each
 * disappearance disposes that subscription. Every model the stream emits goes through Update,
 * which copies the figures into the bound properties and derives the margin bar's fraction.
 */
using System;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading;
using Obberio.Domain;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Streaming;

namespace Obberio.UI.Core.Views.Positions
{
    /// <summary>
    /// The account's figures above the open positions (AvailableFundsView): balance, equity, open
    /// profit, and how much of the equity the margin uses, kept current from the account resources
    /// stream while the positions show.
    /// </summary>
    public class AvailableFundsViewModel : BaseViewModel
    {
        private readonly ISettingsService settingsService;
        private readonly IAccountResourcesStream accountResourcesStream;
        /// <summary>
        /// Null while the view is hidden.
        /// </summary>
        private IDisposable resourcesSubscription;
        private decimal? funds;
        private decimal? balance;
        private decimal? profitLoss;
        private decimal? availableMargin;
        private decimal? usedMargin;
        private double marginProgress;
        private string currencyCode;

        public AvailableFundsViewModel(ISettingsService settingsService, IAccountResourcesStream accountResourcesStream)
        {
            this.settingsService = settingsService;
            this.accountResourcesStream = accountResourcesStream;
        }

        /// <summary>
        /// The cash balance.
        /// </summary>
        public decimal? Funds
        {
            get => funds;
            set => SetProperty(ref funds, value);
        }

        /// <summary>
        /// The equity: balance and open profit.
        /// </summary>
        public decimal? Balance
        {
            get => balance;
            set => SetProperty(ref balance, value);
        }

        public decimal? ProfitLoss
        {
            get => profitLoss;
            set => SetProperty(ref profitLoss, value);
        }

        public decimal? AvailableMargin
        {
            get => availableMargin;
            // The callback also raises a change for IsAvailableMarginNegative, which is computed
            // from this value.
            set => SetProperty(ref availableMargin, value, () => OnPropertyChanged(nameof(IsAvailableMarginNegative)));
        }

        /// <summary>
        /// A lifted comparison, so a null margin gives false and nothing is flagged negative while
        /// the value is unknown.
        /// </summary>
        public bool IsAvailableMarginNegative => AvailableMargin < 0;

        public decimal? UsedMargin
        {
            get => usedMargin;
            set => SetProperty(ref usedMargin, value);
        }

        /// <summary>
        /// The used margin as a share of the equity, from 0 to 1.
        /// </summary>
        public double MarginProgress
        {
            get => marginProgress;
            set => SetProperty(ref marginProgress, value);
        }

        public string CurrencyCode
        {
            get => currencyCode;
            set => SetProperty(ref currencyCode, value);
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();

            CurrencyCode = settingsService.GetExecutionAccountCurrencyCode();
            // Disposing first means a second appearance without a disappearance in between does
            // not leave two subscriptions running.
            resourcesSubscription?.Dispose();
            // Subscribing happens on the default scheduler, off the calling thread. Results are
            // observed on the current context, or on a new plain SynchronizationContext when there
            // is none. Errors are swallowed, so the figures keep their last values.
            resourcesSubscription = accountResourcesStream.Subscribe()
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current ?? new SynchronizationContext())
                .Subscribe(Update, _ => { });
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            resourcesSubscription?.Dispose();
            resourcesSubscription = null;
        }

        private void Update(AccountResourcesModel resources)
        {
            Funds = resources.CashBalance;
            Balance = resources.NetEquity;
            ProfitLoss = resources.OpenPnl;
            AvailableMargin = resources.AvailableMargin;
            UsedMargin = resources.UsedMargin;
            // Worked examples: used margin 250 against equity 1000 gives 0.25; 1500 against 1000
            // clamps to 1; a null used margin gives 0. A null or non-positive equity fails the
            // comparison and gives 0, so .Value and the division only run for a positive equity.
            MarginProgress = resources.NetEquity > 0
                ? (double)Math.Min(1m, Math.Max(0m, (resources.UsedMargin ?? 0m) / resources.NetEquity.Value))
                : 0d;
        }
    }
}
