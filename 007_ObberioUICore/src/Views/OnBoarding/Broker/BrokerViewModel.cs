/*
 * Drives the onboarding broker picker. Each time the view appears, it clears the selection and
 * reloads the list from the broker query's observable. On confirm, it fetches the chosen broker's
 * details and opens either a login modal or a sign-up web page, depending on the NavigationType
 * passed to Init. Init must run before a broker is confirmed, because OnBrokerSelected reads
 * navParams. Phone, skip and close commands cover the screen's other actions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Akavache;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Views.WebView;
using Splat;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.OnBoarding.Broker
{
    public class BrokerViewModel : BaseViewModel
    {
        #region Fields

        private bool canSkip;
        private ICommand phoneCommand;
        private ICommand skipCommand;
        private IEnumerable<BrokerModel> brokers;
        private BrokerModel selectedBroker;

        private readonly IBrokerQuery brokerQuery;
        private NavParameter navParams;
        private IDisposable brokersSubscription;

        #endregion

        #region Properties

        public bool CanSkip
        {
            get => canSkip;
            set
            {
                if (this.canSkip == value) return;
                this.canSkip = value;
                this.OnPropertyChanged(nameof(CanSkip));
            }
        }

        public ICommand OnBrokerSelectedCommand { get; }

        public ICommand CloseCommand { get; }

        public ICommand PhoneCommand
        {
            get => phoneCommand;
            set
            {
                if (Equals(this.phoneCommand, value)) return;
                this.phoneCommand = value;
                this.OnPropertyChanged(nameof(PhoneCommand));
            }
        }

        public ICommand SkipCommand
        {
            get => skipCommand;
            set
            {
                if (Equals(this.skipCommand, value)) return;
                this.skipCommand = value;
                this.OnPropertyChanged(nameof(SkipCommand));
            }
        }

        public IEnumerable<BrokerModel> Brokers
        {
            get => brokers;
            set
            {
                if (Equals(this.Brokers, value)) return;
                this.brokers = value;
                this.OnPropertyChanged(nameof(Brokers));
            }
        }

        public BrokerModel SelectedBroker
        {
            get => selectedBroker;
            set
            {
                if (Equals(this.selectedBroker, value)) return;
                this.selectedBroker = value;
                // BottomButtonIsVisible is derived from SelectedBroker, so the view is told it
                // changed too. This shows the bottom button once a broker is picked and hides it
                // again when the selection is cleared.
                this.OnPropertyChanged(nameof(BottomButtonIsVisible));
                this.OnPropertyChanged(nameof(SelectedBroker));
            }
        }

        public bool BottomButtonIsVisible => SelectedBroker != null;

        #endregion

        #region Constructor

        public BrokerViewModel(IBrokerQuery brokerQuery)
        {
            this.brokerQuery = brokerQuery;

            // The string parameter is ignored. The command always acts on whatever SelectedBroker
            // holds when it runs.
            OnBrokerSelectedCommand = new Command<string>(async e => await OnBrokerSelected(SelectedBroker));
            CloseCommand = new Command(async () => await NavigationService.CloseModal(true));
            this.PhoneCommand = new Command<string>(OnPhoneCommand);
            this.SkipCommand = new Command(OnSkipCommand);
        }

        #endregion

        public void Init(NavParameter navParams)
        {
            this.navParams = navParams;
            this.CanSkip = this.navParams.CanSkip;
        }

        public override void OnViewAppearing()
        {
            // Clearing the selection on every appearance means that returning from a modal shows
            // the list with nothing picked and the bottom button hidden.
            SelectedBroker = null;
            base.OnViewAppearing();

            this.LoadBrokers();
        }

        void LoadBrokers()
        {
            IsBusy = true;
            // Disposing the previous subscription stops an earlier load from still writing into
            // Brokers after the view reappears.
            brokersSubscription?.Dispose();
            // ObserveOn the captured context sets Brokers on the thread that called LoadBrokers.
            // Each value the query emits replaces the list. IsBusy is cleared only when the
            // sequence errors or completes.
            brokersSubscription = brokerQuery.GetAll()
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(brokers => { this.Brokers = brokers; },
                    ex =>
                    {
                        IsBusy = false;
                        ex.Log();
                    },
                    () => { IsBusy = false; });
        }

        async Task OnBrokerSelected(BrokerModel brokerSelected)
        {
            var brokerCode = brokerSelected.BrokerCode;
            try
            {
                var broker = await this.brokerQuery.Get(brokerCode);

                // Any other navigation type fetches the broker but opens nothing.
                switch (navParams.NavigationType)
                {
                    case NavigationType.LinkExecutionAccount:
                        await this.ShowModal<BrokerLoginViewModel>(broker, true);
                        break;

                    case NavigationType.RegisterExecutionAccount:
                        await this.ShowModal<ObberioWebViewModel>(new ObberioWebViewModel.NavParameter()
                            {Url = broker.SignUpUrl}, true);
                        break;
                }
            }
            catch (Exception)
            {
                await this.DisplayAlert(Resources.BrokerViewModel_ErrorLoadingBroker_Heading,
                    Resources.BrokerViewModel_ErrorLoadingBroker_Message, Resources.AlertMessage_OK);
            }
        }

        void OnPhoneCommand(string phone)
        {
            // Spaces are removed before building the tel URI, so "020 1234" becomes "tel:0201234".
            // The task from TryOpenAsync is not awaited, so its result is ignored.
            Launcher.TryOpenAsync(new Uri("tel:" + phone.Replace(" ", "")));
        }

        void OnSkipCommand()
        {
            // Skipping leaves onboarding and goes straight to the main page.
            this.NavigationService.ShowMainPage();
        }

        /// <summary>
        /// Passed to Init. NavigationType picks which modal OnBrokerSelected opens, and CanSkip is
        /// copied into the view model's CanSkip property.
        /// </summary>
        public class NavParameter
        {
            public NavigationType NavigationType { get; set; }

            public bool CanSkip { get; set; }
        }
    }
}
