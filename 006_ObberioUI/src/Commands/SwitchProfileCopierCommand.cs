/*
 * Switches the active execution account to the given copier. It returns early if that copier is
 * already active. Otherwise it fetches the user's profile, the copier's server record and its
 * password, and only then clears the current execution setup and writes the new account, server
 * and link-type values into execution settings. The risk profile comes from the fetched profile.
 * After an analytics event, the container is cleared and re-initialised, and the root page is
 * shown last.
 */
using System;
using System.Net.Http.Json;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Analytics;
using Obberio.Infrastructure.IOC;
using Obberio.Infrastructure.Services;
using Obberio.UI.Extensions;
using Obberio.UI.Queries;

namespace Obberio.UI.Commands
{
    public class SwitchProfileCopierCommand
    {
        private readonly ICopyTradeHttpClientFactory _copyTradeHttpClientFactory;
        private readonly IExecutionSettings _executionSettings;
        private readonly IUserSettings _userSettings;
        private readonly IContainerService _containerService;
        private readonly IEventLogger _eventLogger;
        private readonly IProfileQuery _profileQuery;

        public SwitchProfileCopierCommand(
            ICopyTradeHttpClientFactory copyTradeHttpClientFactory,
            IExecutionSettings executionSettings,
            IUserSettings userSettings,
            IContainerService containerService,
            IEventLogger eventLogger,
            IProfileQuery profileQuery)
        {
            _copyTradeHttpClientFactory = copyTradeHttpClientFactory;
            _executionSettings = executionSettings;
            _userSettings = userSettings;
            _containerService = containerService;
            _eventLogger = eventLogger;
            _profileQuery = profileQuery;
        }

        public async Task Execute(ProfileCopierModel copier)
        {
            // When no copier id is stored, GetValueOrDefault yields the id type's default value,
            // so only a copier carrying that default id would be skipped.
            if (_executionSettings.GetCopierId().GetValueOrDefault() == copier.Id) return;
            // LastAsync waits for the profile observable to complete and takes its final value; it
            // fails if the sequence completes empty, and a null profile becomes an exception
            // before anything changes.
            var profile = await _profileQuery.Get(_userSettings.GetProfileId().Value).LastAsync().ToTask().ConfigureAwait(false)
                          ?? throw new Exception("Unable to get profile");

            // Each request uses a fresh client from the factory, and paths are relative to
            // whatever base address that client carries.
            var server = await _copyTradeHttpClientFactory.Create().GetFromJsonAsync<ServerModel>($"api/servers/{copier.Connection.ServerCode}")
                         ?? throw new Exception("Unable to get server");

            var password = await _copyTradeHttpClientFactory.Create()
                .GetStringAsync($"api/profiles/{_userSettings.GetProfileId()}/copiers/{copier.Id}/password")
                .ConfigureAwait(false);

            // An empty password aborts here, while the previous execution setup is still fully in
            // place.
            if (string.IsNullOrEmpty(password)) throw new Exception("Unable to set copier password");

            // Teardown happens only after every remote lookup above has succeeded, so a failed
            // lookup leaves the old account active.
            await _containerService.ClearCurrentExecutionSetup().ConfigureAwait(false);

            // The strategy id is nulled so that the copier is the only active link; the strategy
            // switch does the mirror image.
            _executionSettings.SetStrategyId(null);
            _executionSettings.SetCopierId(copier.Id);

            await _executionSettings.SetExecutionAccountUsername(copier.Connection.Username).ConfigureAwait(false);
            await _executionSettings.SetExecutionAccountPassword(password).ConfigureAwait(false);

            // The provider is the connection's server code, while URL and vendor come from the
            // server record fetched above.
            _executionSettings.SetExecutionProvider(copier.Connection.ServerCode);
            _executionSettings.SetExecutionAccountCurrencyCode(copier.Connection.CurrencyCode);
            _executionSettings.SetExecutionUrl(server.Uri);
            _executionSettings.SetExecutionVendor(server.Vendor);
            _executionSettings.SetExecutionLinkType(AccountLinkedType.Copier);

            // Unlike the strategy switch, the risk profile here comes from the user's profile
            // rather than from the copier.
            _userSettings.SetRiskProfile(profile.RiskProfile);

            await _eventLogger.TrackEvent("CopierSwitched", new()
            {
                {"CopierId", copier.Id.ToString()}
            }).ConfigureAwait(false);

            // Clear and Init run only after every setting has been written, and the root page is
            // shown after that rebuild.
            _containerService.Clear();
            _containerService.Init();
            
            (Microsoft.Maui.Controls.Application.Current as App)!.ShowRootPage();
        }
    }
}
