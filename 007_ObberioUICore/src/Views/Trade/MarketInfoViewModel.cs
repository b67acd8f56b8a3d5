/*
 * Loads one market's details through a query observable and exposes them as bindable properties
 * for a trade screen. Init stores the market name and id from a navigation parameter and starts a
 * load, and the retry command reruns the same load. Each load disposes the previous subscription
 * before subscribing again, so only the latest one delivers results, on the synchronization
 * context current when the load ran. An error sets ShowError only if no result has arrived yet,
 * and loadCount is never reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Windows.Input;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Trade
{
    public class MarketInfoViewModel : BaseViewModel
    {
        private ICommand retryCommand;
        private string marketName;
        private bool showError;
        private IEnumerable<KeyValuePair<MarketProperty, string>> detailProperties;
        private readonly IMarketDetailQuery marketDetailQuery;
        /// <summary>
        /// Counts results received across all loads; once it is above zero, later errors leave
        /// ShowError false and the last details stay visible.
        /// </summary>
        private int loadCount;
        private string marketId;
        private IDisposable marketSubscription;

        public ICommand RetryCommand
        {
            get => retryCommand;
            set
            {
                if (Equals(retryCommand, value)) return;
                retryCommand = value;
                OnPropertyChanged();
            }
        }

        public string MarketName
        {
            get => marketName;
            set
            {
                if (string.Equals(marketName, value, StringComparison.Ordinal)) return;
                marketName = value;
                OnPropertyChanged();
            }
        }

        public bool ShowError
        {
            get => showError;
            set
            {
                if (showError == value) return;
                showError = value;
                OnPropertyChanged();
            }
        }

        public IEnumerable<KeyValuePair<MarketProperty, string>> DetailProperties
        {
            get => detailProperties;
            set
            {
                // Lists compare by reference here, so every new list built in Result raises a
                // change notification even when its contents match.
                if (Equals(DetailProperties, value)) return;
                detailProperties = value;
                OnPropertyChanged();
            }
        }

        public MarketInfoViewModel(IMarketDetailQuery marketDetailQuery)
        {
            this.marketDetailQuery = marketDetailQuery;

            RetryCommand = new Command(LoadMarket);
        }

        /// <summary>
        /// Must run before RetryCommand is used, because LoadMarket reads the marketId set here.
        /// </summary>
        public void Init(NavParameter parameter)
        {
            MarketName = parameter.MarketName;
            marketId = parameter.MarketId;

            LoadMarket();
        }

        private void LoadMarket()
        {
            ShowError = false;
            marketSubscription?.Dispose();
            marketSubscription = marketDetailQuery.GetByExternalId(marketId)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(Result, e =>
                {
                    if(loadCount > 0) return;

                    ShowError = true;
                });
        }

        private void Result(MarketDetailModel model)
        {
            loadCount++;
            // Entries with null or empty values are dropped, so {A:"1", B:""} becomes just A; a
            // null model or property set gives an empty list, never null.
            DetailProperties = model?.Properties?.Where(p => !string.IsNullOrEmpty(p.Value))
                                   .ToList() ?? new List<KeyValuePair<MarketProperty, string>>();
        }

        public class NavParameter
        {
            public string MarketId { get; set; }
            public string MarketName { get; set; }
        }
    }
}
