/*
 * Backs a contact screen. Init fills in the version, build and app name from Xamarin.Essentials
 * AppInfo, then gets a support URL from IBrokerQuery, but only in white-label builds. The query
 * runs as an observable on the default scheduler, and its results come back on the synchronization
 * context captured when it starts. The callbacks update IsBusy, IsBrokerLoaded and IsError.
 * RetryCommand runs the query again, and leaving the view disposes the pending subscription.
 * UriCommand opens a bound string as an absolute URI after removing its spaces.
 */
using System;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmHelpers;
using MvvmHelpers.Commands;
using Obberio.UI.Core.Queries;
using Xamarin.Essentials;

namespace Obberio.UI.Core.Views.Account
{
    public class ContactViewModel : BaseViewModel
    {
        private readonly IBrokerQuery brokerQuery;

        private string version;

        private string build;

        private string appName;

        private string supportUrl;

        private bool isBrokerLoaded;

        private bool isError;

        /// <summary>
        /// Holds the latest broker query so that OnViewDisappearing can dispose it and drop any
        /// late result.
        /// </summary>
        private IDisposable brokerSubscription;

        public ICommand UriCommand { get; }

        public ICommand RetryCommand { get; }

        public string Version
        {
            get => this.version;
            set
            {
                // Setters return early on an equal value, so bindings get PropertyChanged only for
                // real changes.
                if (string.Equals(this.version, value))
                    return;

                this.version = value;
                this.OnPropertyChanged(nameof(this.Version));
            }
        }

        public string Build
        {
            get => this.build;
            set
            {
                if (string.Equals(this.build, value))
                    return;

                this.build = value;
                this.OnPropertyChanged(nameof(this.Build));
            }
        }

        public string AppName
        {
            get => this.appName;
            set
            {
                if (string.Equals(this.appName, value))
                    return;

                this.appName = value;
                this.OnPropertyChanged(nameof(this.AppName));
            }
        }

        public string SupportUrl
        {
            get => this.supportUrl;
            set
            {
                if (string.Equals(this.supportUrl, value))
                    return;

                this.supportUrl = value;
                this.OnPropertyChanged(nameof(this.SupportUrl));
            }
        }

        public bool IsBrokerLoaded
        {
            get => this.isBrokerLoaded;
            set
            {
                if (this.isBrokerLoaded == value)
                    return;

                this.isBrokerLoaded = value;
                this.OnPropertyChanged(nameof(this.IsBrokerLoaded));
            }
        }

        public bool IsError
        {
            get => this.isError;
            set
            {
                if (this.isError == value)
                    return;

                this.isError = value;
                this.OnPropertyChanged(nameof(this.IsError));
            }
        }

        public ContactViewModel(IBrokerQuery brokerQuery)
        {
            this.brokerQuery = brokerQuery;

            this.UriCommand = new AsyncCommand<string>(this.OnUriCommand);
            this.RetryCommand = new Command(this.OnRetryCommand);
        }
        
        /// <summary>
        /// Call this once the view is ready; it starts the broker query, which captures the current
        /// synchronization context.
        /// </summary>
        public void Init()
        {
            this.Version = AppInfo.VersionString;
            this.Build = AppInfo.BuildString;
            this.AppName = Xamarin.Essentials.AppInfo.Name;

            this.GetBroker();
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();

            this.brokerSubscription?.Dispose();
        }

        private void GetBroker()
        {
            // Outside white-label builds no query runs. The screen counts as loaded, SupportUrl
            // stays null and IsBusy is never set.
            if (!AppConfig.Settings.IsWhiteLabel)
            {
                this.IsBrokerLoaded = true;
                return;
            }

            this.IsBusy = true;

            // The task's single result arrives through onNext, followed by completion. If
            // SynchronizationContext.Current is null here, ObserveOn rejects it, so this must run
            // on a thread with a context, such as the UI thread.
            this.brokerSubscription = this.brokerQuery.Get(AppConfig.Settings.WhiteLabelBroker)
                .ToObservable()
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(broker =>
                {
                    // A null broker still counts as loaded, with SupportUrl left null.
                    this.SupportUrl = broker?.SupportUrl;
                    this.IsBrokerLoaded = true;
                    this.IsError = false;

                }, ex =>
                {
                    this.IsBusy = false;
                    // Only reports an error if nothing has loaded yet, so a failed retry after a
                    // success keeps the earlier data and shows no error.
                    this.IsError = !this.IsBrokerLoaded;

                }, () => { this.IsBusy = false; });
        }

        private async Task OnUriCommand(string uriString)
        {
            if (string.IsNullOrEmpty(uriString))
                return;

            // Only plain spaces are removed, so tabs or other whitespace can still make the parse
            // below fail.
            uriString = uriString.Replace(" ", string.Empty);

            // Relative or malformed strings are ignored without feedback.
            if (!Uri.TryCreate(uriString, UriKind.Absolute, out var uri))
                return;

            // The result of TryOpenAsync is discarded, so a URI that no app can handle also fails
            // silently.
            await Launcher.TryOpenAsync(uri);
        }

        private void OnRetryCommand()
        {
            // Reruns the whole query path, setting IsBusy again and replacing brokerSubscription.
            this.GetBroker();
        }
    }
}
