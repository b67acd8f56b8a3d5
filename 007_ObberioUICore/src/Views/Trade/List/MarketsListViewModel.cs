/*
 * Shows the markets of one category, sorted by name, and opens a page for the market the user
 * picks. Init stores the navigation parameter and starts LoadMarkets, which also runs each time
 * the view appears and on retry. Each run drops the previous subscription to the category query
 * and refills the list on every emission. IsLoadingMarkets and ShowGeneralError follow the
 * subscription's end or error, and IsBusy stops one selection from opening two pages.
 */
namespace Obberio.UI.Core.Views.Trade.List
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using MvvmHelpers.Commands;
    using Domain.DomainEntities;
    using MvvmHelpers;
    using System.Reactive.Linq;
    using Xamarin.Forms;
    using Command = Xamarin.Forms.Command;

    public class MarketsListViewModel : Views.BaseViewModel
    {
        private string marketCategoryName;
        private ObservableRangeCollection<MarketModel> markets;
        private ICommand menuItemSelectedCommand;
        private ICommand retryCommand;
        private bool showGeneralError;
        private bool isLoadingMarkets;
        private string executionProvider;
        private readonly Domain.Queries.IMarketCategoryQuery marketCategoryQuery;
        private string categoryId;
        private string postTradesToGroupId;
        /// <summary>
        /// Subscription from the latest LoadMarkets run; kept so the next run can dispose it before
        /// subscribing again, leaving one live stream feeding Markets.
        /// </summary>
        private IDisposable marketListSubscription;
        /// <summary>
        /// Kept from Init so OnRetry can run Init again with the same values.
        /// </summary>
        private NavParameter parameter;

        public string MarketCategoryName
        {
            get { return marketCategoryName; }
            set
            {
                if (string.Equals(marketCategoryName, value, StringComparison.Ordinal)) return;

                marketCategoryName = value;
                OnPropertyChanged(nameof(MarketCategoryName));
            }
        }

        public ObservableRangeCollection<MarketModel> Markets
        {
            get { return markets; }
            private set
            {
                if (Equals(Markets, value)) return;

                markets = value;
                OnPropertyChanged(nameof(Markets));
            }
        }

        public ICommand MenuItemSelectedCommand
        {
            get { return menuItemSelectedCommand; }
            set
            {
                if (Equals(menuItemSelectedCommand, value)) return;

                menuItemSelectedCommand = value;
                OnPropertyChanged(nameof(MenuItemSelectedCommand));
            }
        }

        public ICommand RetryCommand
        {
            get { return retryCommand; }
            set
            {
                if (Equals(retryCommand, value)) return;

                retryCommand = value;
                OnPropertyChanged(nameof(RetryCommand));
            }
        }

        public bool ShowGeneralError
        {
            get { return showGeneralError; }
            set
            {
                if (showGeneralError == value) return;

                showGeneralError = value;
                OnPropertyChanged(nameof(ShowGeneralError));
            }
        }

        public bool IsLoadingMarkets
        {
            get { return isLoadingMarkets; }
            set
            {
                if (isLoadingMarkets == value) return;

                isLoadingMarkets = value;
                OnPropertyChanged(nameof(IsLoadingMarkets));
            }
        }

        public string ExecutionProvider
        {
            get { return executionProvider; }
            set
            {
                if (string.Equals(executionProvider, value, StringComparison.Ordinal)) return;

                executionProvider = value;
                OnPropertyChanged(nameof(ExecutionProvider));
            }
        }

        public MarketsListViewModel(Domain.Queries.IMarketCategoryQuery marketCategoryQuery)
        {
            this.marketCategoryQuery = marketCategoryQuery;
            // The can-execute check answers false while IsBusy is set, the flag OnMenuItemSelected
            // raises while a navigation is running.
            MenuItemSelectedCommand = new AsyncCommand<MarketModel>(OnMenuItemSelected, vm => !this.IsBusy, null, false);
            RetryCommand = new Command(OnRetry);
            Markets = new ObservableRangeCollection<MarketModel>();
        }

        public void Init(NavParameter parameter)
        {
            this.parameter = parameter;
            this.categoryId = parameter.CategoryId;
            MarketCategoryName = parameter.CategoryName;
            postTradesToGroupId = parameter.PostTradesToGroupId;
            this.ExecutionProvider = parameter.ExecutionProvider;
            LoadMarkets();
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // Reloads on every appearance, so coming back from a market page fetches the category
            // again.
            LoadMarkets();
        }

        private void LoadMarkets()
        {
            IsLoadingMarkets = true;
            // Disposing the earlier subscription first stops its callbacks from clearing or
            // filling Markets once the new one starts.
            marketListSubscription?.Dispose();
            marketListSubscription = marketCategoryQuery
                .GetByExternalId(categoryId)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(
                    (markets) =>
                    {
                        ShowGeneralError = false;
                        var sortedEnumerableOfMarkets = markets.ToList();
                        // string.Compare uses the current culture, not ordinal order, so "alpha"
                        // comes before "Zeta" although ordinal comparison puts uppercase letters
                        // first; a null name sorts before any text.
                        sortedEnumerableOfMarkets.Sort((x, y) => string.Compare(x.Name, y.Name));
                        // Clear then AddRange replaces the whole list on each emission;
                        // IsLoadingMarkets is not reset here, only by the error and completion
                        // handlers.
                        Markets.Clear();
                        Markets.AddRange(sortedEnumerableOfMarkets);
                    },
                    (ex) =>
                    {
                        IsLoadingMarkets = false;

                        // An error after markets were shown leaves that list in place with no
                        // error message; the general error appears only when nothing was loaded.
                        if (Markets.Any())
                        {
                            ShowGeneralError = false;
                        }
                        else
                        {
                            ShowGeneralError = true;
                        }
                    },
                    () => IsLoadingMarkets = false);
        }

        private async Task OnMenuItemSelected(MarketModel model)
        {
            // A second tap while a selection is handled, or a null item, returns at once; IsBusy
            // is set before the first await so the guard holds.
            if (IsBusy) return;
            if (model == null) return;
            IsBusy = true;
            try
            {
                // UWP goes straight to the trade page; every other platform opens the market
                // detail page, and only that page is given the market's execution provider. Device
                // throws where Xamarin.Forms never started (the MAUI head), which is no UWP app.
                if (Application.Current != null && Device.RuntimePlatform == Xamarin.Forms.Device.UWP)
                {
                    await this.Show<MarketTradeViewModel>( 
                        new MarketTradeNavParameter
                        {
                            MarketId = model.MarketId,
                            MarketName = model.Name,
                            FromGroupId = postTradesToGroupId

                        });
                    return;
                }
                
                // The execution provider comes from the chosen market model, not from the view
                // model's ExecutionProvider.
                await this.Show<MarketViewModel>( new MarketViewModel.NavParameter
                    {
                        MarketId = model.MarketId,
                        MarketName = model.Name,
                        GroupId = postTradesToGroupId,
                        ExecutionProvider = model.ExecutionProvider
                    });
            }
            finally
            {
                // Cleared in finally so a failed navigation does not leave the list refusing later
                // selections.
                IsBusy = false;
            }
        }

        private void OnRetry()
        {
            // Hides the error before Init resubscribes; if that load fails with Markets still
            // empty, the error handler shows it again.
            ShowGeneralError = false;
            Init(parameter);
        }

        /// <summary>
        /// Values Init reads: the category id passed to the query, the name put in
        /// MarketCategoryName, the group id passed to the trade or market page, and the provider
        /// copied to ExecutionProvider.
        /// </summary>
        public class NavParameter
        {
            public string CategoryId { get; set; }
            public string CategoryName { get; set; }
            public string PostTradesToGroupId { get; set; }
            public string ExecutionProvider { get; set; }
        }
    }
}
