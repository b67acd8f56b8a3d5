/*
 * Loads a signal provider's profile to get a suitability page address for the view, then on
 * completion replaces this screen with the auto-copy setup screen. Init must run before the
 * command, since it stores the provider id and, once the profile arrives, the display name that is
 * passed on.
 */
using Obberio.Domain;
using Obberio.UI.Core.Queries;
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmHelpers.Commands;

namespace Obberio.UI.Core.Views.Profile
{
    public class CopierSuitabilityViewModel : BaseViewModel
    {
        private readonly IProfileQuery profileQuery;

        private Uri suitabilityUri;
        public Uri SuitabilityUri
        {
            get => suitabilityUri;
            set
            {
                if (suitabilityUri == value) return;

                suitabilityUri = value;
                OnPropertyChanged();
            }
        }

        private bool isError;
        public bool IsError
        {
            get => isError;
            set
            {
                if (isError == value) return;

                isError = value;
                OnPropertyChanged();
            }
        }
        
        public ICommand CompletedCommand { get; }

        public CopierSuitabilityViewModel(IProfileQuery profileQuery, ISettingsService settingsService, IBrokerQuery brokerQuery)
        {
            this.profileQuery = profileQuery;
            CompletedCommand = new AsyncCommand(OnCompletedCommand);
        }

        private string signalProviderUserId;
        private string signalProviderDisplayName;
        private IDisposable uriSubscription;
        
        public void Init(NavObj nav)
        {
            signalProviderUserId = nav.SignalProviderUserId;

            // Disposing any earlier subscription stops a repeated Init from letting an older
            // profile overwrite the newer URI.
            uriSubscription?.Dispose();

            uriSubscription =
                profileQuery
                    .Get(signalProviderUserId)
                    .FirstAsync()
                    .Subscribe(model =>
                        {
                            // A missing or non-absolute URL leaves SuitabilityUri unchanged and
                            // IsError false, so nothing loads and no error shows.
                            if (model?.SuitabilityUrl == null || !Uri.TryCreate(model.SuitabilityUrl, UriKind.Absolute, out var uri))
                            {
                                return;
                            }
                            signalProviderDisplayName = model.DisplayName;
                            SuitabilityUri = uri;
                        }, _ =>
                        {
                            IsError = true;
                            uriSubscription?.Dispose();
                        }
                    );
        }

        private async Task OnCompletedCommand()
        {
            // signalProviderDisplayName is still null here if the profile never arrived or had no
            // valid URL.
            await this.Close();
            await this.Show<CreateAutoCopyViewModel>(new CreateAutoCopyViewModel.NavObj {FullName = signalProviderDisplayName, UserId = signalProviderUserId});
        }
        
        public class NavObj
        {
            public string SignalProviderUserId { get; set; }
        }
    }
}
