/*
 * Backs a broker picker used to register or link an execution account. Each time the view appears,
 * the selection is cleared and the broker list is reloaded from a reactive query. Confirming a
 * choice fetches the full broker by its code. Depending on the NavParameter given to Init, it then
 * opens that broker's sign-up page in a web view or a broker login modal. Init must therefore run
 * before selection is confirmed.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Views.WebView;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using Resources = Obberio.UI.Core.Resx.Resources;

namespace Obberio.UI.Core.Views.Onboarding.Broker {
    public class BrokerViewModel : BaseViewModel {
        private readonly IBrokerQuery brokerQuery;
        private NavParameter navParams;
        private IEnumerable<BrokerModel> brokers;
        private BrokerModel selectedBroker;
        /// <summary>
        /// Held so a reload can dispose the previous list query before starting a new one.
        /// </summary>
        private IDisposable brokersSubscription;
        private ICommand phoneCommand;

        public ICommand OnBrokerSelectedCommand { get; }
        public ICommand CloseCommand { get; }

        public ICommand PhoneCommand {
            get => this.phoneCommand;
            set {
                if (object.Equals(this.phoneCommand, value))
                    return;
                this.phoneCommand = value;
                OnPropertyChanged();
            }
        }

        public IEnumerable<BrokerModel> Brokers {
            get => this.brokers;
            set {
                if (object.Equals(Brokers, value))
                    return;
                this.brokers = value;
                OnPropertyChanged();
            }
        }

        public BrokerModel SelectedBroker {
            get => this.selectedBroker;
            set {
                if (object.Equals(this.selectedBroker, value))
                    return;
                this.selectedBroker = value;
                // IsValid is derived from the selection, so its change is raised together with
                // SelectedBroker's.
                OnPropertyChanged(nameof(IsValid));
                OnPropertyChanged();
            }
        }

        public bool IsValid => this.SelectedBroker != null;

        public BrokerViewModel(IBrokerQuery brokerQuery) {
            this.brokerQuery = brokerQuery;
            // All three commands report they cannot execute while IsBusy is true.
            this.OnBrokerSelectedCommand = new AsyncCommand(this.OnBrokerSelected, _ => !this.IsBusy);
            this.CloseCommand = new AsyncCommand(async () => await NavigationService.CloseModal(true), _ => !this.IsBusy);

            this.PhoneCommand = new Command<string>(this.OnPhoneCommand, _ => !this.IsBusy);
        }

        public void Init(NavParameter navParams) => this.navParams = navParams;

        public override void OnViewAppearing() {
            base.OnViewAppearing();

            // Clearing the selection on each appearance makes IsValid false until the user picks
            // again.
            SelectedBroker = null;

            LoadBrokers();
        }

        private void LoadBrokers() {
            IsBusy = true;
            this.brokersSubscription?.Dispose();
            // Every emission replaces Brokers. IsBusy is reset on completion and on error, and an
            // error keeps whatever list was already shown.
            this.brokersSubscription = this.brokerQuery.GetAll()
                                           .SubscribeOn(Scheduler.Default)
                                           .ObserveOn(SynchronizationContext.Current)
                                           .Subscribe(brokers => { Brokers = brokers; },
                                                      _ => { IsBusy = false; },
                                                      () => { IsBusy = false; });
        }

        private async Task OnBrokerSelected() {
            // With no selection the code is null, and it is still passed to Get.
            var brokerCode = SelectedBroker?.BrokerCode;

            try {
                var selectedBroker = await this.brokerQuery.Get(brokerCode);

                // Navigation types other than these two do nothing after the broker is fetched.
                switch (this.navParams.NavigationType) {
                    case NavigationType.RegisterExecutionAccount:
                        await this.ShowModal<ObberioWebViewModel>(new ObberioWebViewModel.NavParameter {
                            Url = selectedBroker.SignUpUrl
                        }, true);
                        break;
                    case NavigationType.LinkExecutionAccount:
                        await this.ShowModal<BrokerLoginViewModel>(selectedBroker, true);
                        break;
                }
            } catch (Exception) {
                await this.DisplayAlert(Resources.BrokerViewModel_ErrorLoadingBroker_Heading,
                                        Resources.BrokerViewModel_ErrorLoadingBroker_Message,
                                        Resources.AlertMessage_OK);
            }
        }

        private void OnPhoneCommand(string phone) {
            // Only spaces are stripped, so "12 34 56" becomes "tel:123456"; other characters pass
            // through unchanged.
            Xamarin.Essentials.Launcher.TryOpenAsync(new Uri($"tel:{phone.Replace(" ", "")}"));
        }

        public class NavParameter {
            public NavigationType NavigationType { get; set; }
        }
    }
}
