/*
 * Looks up a suitability form address for a user and, once the form is done, records the user as
 * suitable. Init stores the navigation values and starts one asynchronous lookup, whose result
 * sets Url or, on failure, IsError. OnApplicationCompleted drops that lookup, saves the suitable
 * flag through the update command and closes the view model.
 */
using System;
using Obberio.UI.Core.Commands;
using Obberio.Domain;
using Obberio.UI.Core.Models;
using Obberio.UI.Models;
using Obberio.UI.Core.Queries;
using System.Reactive.Threading.Tasks;

using System.Threading.Tasks;

namespace Obberio.UI.Core.Views.Profile
{
    public class SuitabilityViewModel : BaseViewModel
    {
        private string url;
        private bool isError;

        private readonly IUpdateSuitabilityCommand updateSuitabilityCommand;
        private readonly IExecutionProviderQuery executionProviderQuery;
        private readonly ISettingsService settingsService;
        private readonly IBrokerQuery brokerQuery;

        private string userId;
        private bool isSignalProvider;

        private IDisposable uriSubscription;

        public string Url
        {
            get => url;
            set
            {
                if (string.Equals(url, value, StringComparison.Ordinal))
                {
                    return;
                }

                url = value;

                OnPropertyChanged(nameof(Url));
            }
        }

        public bool IsError
        {
            get => isError;
            set
            {
                if (isError == value)
                {
                    return;
                }

                isError = value;

                OnPropertyChanged(nameof(IsError));
            }
        }

        public SuitabilityViewModel(IUpdateSuitabilityCommand updateSuitabilityCommand,
                                    IExecutionProviderQuery executionProviderQuery,
                                    ISettingsService settingsService,
                                    IBrokerQuery brokerQuery)
        {
            this.updateSuitabilityCommand = updateSuitabilityCommand;
            this.executionProviderQuery = executionProviderQuery;
            this.settingsService = settingsService;
            this.brokerQuery = brokerQuery;
        }

        public void Init(NavObj nav)
        {
            userId = nav.UserId;
            isSignalProvider = nav.IsSignalProvider;

            uriSubscription?.Dispose();
            // The Task is wrapped as an observable so the pending lookup can be disposed. A null
            // result leaves Url unset without flagging an error, while any exception, such as a
            // failed provider or broker query, sets IsError.
            uriSubscription = GetSuitabilityUri().ToObservable().Subscribe(uri =>
            {
                if (uri == null)
                {
                    return;
                }
                Url = uri.ToString();
            },
                                                                           _ => IsError = true);
        }

        public async Task OnApplicationCompleted()
        {
            // Disposing first keeps a late lookup result from changing Url after the form is
            // finished.
            uriSubscription?.Dispose();

            var model = new ProfileBindingModel { IsSuitable = true };
            // This is awaited before Close, so if the update throws, Close is not reached.
            await updateSuitabilityCommand.Execute(userId, model);
            await this.Close(true);
        }

        /// <summary>
        /// Signal providers get a fixed form address. Others need an execution provider stored in
        /// settings, and without one the result is null. Otherwise the provider's BrokerCode
        /// selects a broker, whose SuitabilityUrl is used only if it parses as an absolute URI; a
        /// relative or malformed value also yields null.
        /// </summary>
        private async Task<Uri> GetSuitabilityUri()
        {
            if (isSignalProvider)
            {
                return new Uri("https://share.hsforms.com/YOUR_FORM_ID");
            }
            var executionProvider = settingsService.GetExecutionProvider();
            if (string.IsNullOrEmpty(executionProvider))
            {
                return null;
            }
            var provider = await executionProviderQuery.Get(executionProvider);
            var broker = await brokerQuery.Get(provider.BrokerCode);
            return Uri.TryCreate(broker.SuitabilityUrl, UriKind.Absolute, out var uri) ? uri : null;
        }

        public class NavObj
        {
            public string UserId { get; set; }

            public bool IsSignalProvider { get; set; }
        }
    }
}
