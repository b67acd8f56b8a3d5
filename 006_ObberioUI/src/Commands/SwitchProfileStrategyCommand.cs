/*
 * Switches the active execution account to the given strategy, mirroring the copier switch. It
 * returns early for an already-active strategy and fetches the strategy's server record and
 * password. Only after both succeed does it clear the current execution setup and store the new
 * account, server and Strategy link type. The risk profile is taken from the strategy itself. An
 * analytics event is logged, and the container is rebuilt before the root page is shown.
 */
using System;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Analytics;
using Obberio.Infrastructure.IOC;
using Obberio.Infrastructure.Services;
using Obberio.UI.Extensions;

namespace Obberio.UI.Commands
{
    public class SwitchProfileStrategyCommand
    {
        private readonly ICopyTradeHttpClientFactory _copyTradeHttpClientFactory;
        private readonly IExecutionSettings _executionSettings;
        private readonly IUserSettings _userSettings;
        private readonly IContainerService _containerService;
        private readonly IEventLogger _eventLogger;

        public SwitchProfileStrategyCommand(
            ICopyTradeHttpClientFactory copyTradeHttpClientFactory,
            IExecutionSettings executionSettings,
            IUserSettings userSettings,
            IContainerService containerService,
            IEventLogger eventLogger)
        {
            _copyTradeHttpClientFactory = copyTradeHttpClientFactory;
            _executionSettings = executionSettings;
            _userSettings = userSettings;
            _containerService = containerService;
            _eventLogger = eventLogger;
        }

        public async Task Execute(ProfileStrategyModel strategy)
        {
            // A missing stored strategy id compares as the type's default value, so any strategy
            // with a different id proceeds.
            if (_executionSettings.GetStrategyId().GetValueOrDefault() == strategy.Id) return;

            // As in the copier switch, a null server result is checked before the old setup is
            // cleared.
            var server = await _copyTradeHttpClientFactory.Create().GetFromJsonAsync<ServerModel>($"api/servers/{strategy.Connection.ServerCode}");

            if (server == null) throw new Exception("Unable to get strategy server");

            // The profile id is interpolated as returned, and the password is looked up per
            // strategy under that profile.
            var password = await _copyTradeHttpClientFactory.Create()
                .GetStringAsync($"api/profiles/{_userSettings.GetProfileId()}/strategies/{strategy.Id}/password")
                .ConfigureAwait(false);

            // An empty or null password stops the switch before any setting is touched.
            if (string.IsNullOrEmpty(password)) throw new Exception("Unable to set strategy password");

            await _containerService.ClearCurrentExecutionSetup().ConfigureAwait(false);
            
            // Clearing the copier id keeps copier and strategy links mutually exclusive.
            _executionSettings.SetCopierId(null);
            _executionSettings.SetStrategyId(strategy.Id);

            // Both credential setters are asynchronous and are awaited in turn, so the username is
            // stored before the password.
            await _executionSettings.SetExecutionAccountUsername(strategy.Connection.Username).ConfigureAwait(false);
            await _executionSettings.SetExecutionAccountPassword(password).ConfigureAwait(false);

            _executionSettings.SetExecutionProvider(strategy.Connection.ServerCode);
            _executionSettings.SetExecutionAccountCurrencyCode(strategy.Connection.CurrencyCode);
            _executionSettings.SetExecutionUrl(server.Uri);
            _executionSettings.SetExecutionVendor(server.Vendor);
            _executionSettings.SetExecutionLinkType(AccountLinkedType.Strategy);

            // The risk profile comes from the strategy model, not from the user's profile as in
            // the copier switch.
            _userSettings.SetRiskProfile(strategy.RiskProfile);

            await _eventLogger.TrackEvent("StrategySwitched", new()
            {
                {"StrategyId", strategy.Id.ToString()}
            }).ConfigureAwait(false);

            // The container is cleared and re-initialised after all settings are written, and the
            // root page is shown only after that rebuild.
            _containerService.Clear();
            _containerService.Init();
            
            (Microsoft.Maui.Controls.Application.Current as App)!.ShowRootPage();
        }
    }
}
