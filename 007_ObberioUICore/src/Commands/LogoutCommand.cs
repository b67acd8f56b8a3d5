using System;
using System.Threading.Tasks;
using Obberio.Domain;
using Obberio.Domain.IOC;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Extensions;

namespace Obberio.UI.Core.Commands
{
    /// <summary>
    /// Signs the user out: stops the execution services, ends the session at the server, clears
    /// the stored settings, then rebuilds the container and shows the start screen. A second call
    /// while one is running returns at once.
    /// </summary>
    public class LogoutCommand : ILogoutCommand
    {
        private readonly ISettingsService settingsService;
        private readonly Obberio.Infrastructure.IAuthSettings authSettings;
        private readonly IContainerService containerService;
        private readonly IObberioHttpClientFactory apiClientFactory;
        private bool executing;

        public LogoutCommand(ISettingsService settingsService, Obberio.Infrastructure.IAuthSettings authSettings,
            IContainerService containerService, IObberioHttpClientFactory apiClientFactory)
        {
            this.settingsService = settingsService;
            this.authSettings = authSettings;
            this.containerService = containerService;
            this.apiClientFactory = apiClientFactory;
        }

        public async Task Execute()
        {
            if (executing)
            {
                return;
            }

            executing = true;
            try
            {
                await StopExecutionServices();
                await LogoutFromServer();
                settingsService.ClearAll();
            }
            catch (Exception ex)
            {
                ex.Log();
            }
            finally
            {
                // Runs even when a step above failed, so the app always lands back on the start screen.
                containerService.Clear();
                containerService.Init();
                App.Init(containerService);
                executing = false;
            }
        }

        private async Task StopExecutionServices()
        {
            if (string.IsNullOrEmpty(settingsService.GetExecutionProvider()))
            {
                return;
            }

            await containerService.Resolve<IExecutionServiceManager>().Stop();
        }

        /// <summary>
        /// The identity token names the session to end; it is read before the settings are cleared.
        /// </summary>
        private async Task LogoutFromServer()
        {
            var idToken = await authSettings.GetIdentityToken();
            using (var response = await apiClientFactory.Create().GetAsync($"connect/endsession?id_token_hint={Uri.EscapeDataString(idToken ?? string.Empty)}"))
            {
                response.EnsureSuccessStatusCode();
            }
        }
    }
}
