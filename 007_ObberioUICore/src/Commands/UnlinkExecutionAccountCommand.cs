/*
 * Unlinks the user's execution account by logging an analytics event, stopping the running
 * execution service, clearing the stored execution settings and then deleting the account link on
 * the server. These steps run in that order inside one try block, so a failure in any step skips
 * the rest and shows an error alert. The dependency container is then cleared, re-initialised and
 * handed to App.Init whether or not the unlink succeeded.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using Obberio.Domain;
using Obberio.Domain.Analytics;
using Obberio.Domain.IOC;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Services;

namespace Obberio.UI.Core.Commands
{
    public class UnlinkExecutionAccountCommand : IUnlinkExecutionAccountCommand
    {
        private readonly ISettingsService settingsService;
        private readonly IContainerService containerService;
        private readonly IEventLogger eventLogger;
        private readonly IObberioHttpClientFactory obberioHttpClient;
        private readonly IAlertService alertService;

        public UnlinkExecutionAccountCommand(ISettingsService settingsService,
                                      IContainerService containerService,
                                      IEventLogger eventLogger,
                                      IObberioHttpClientFactory obberioHttpClient,
                                      IAlertService alertService)
        {
            this.settingsService = settingsService;
            this.containerService = containerService;
            this.eventLogger = eventLogger;
            this.obberioHttpClient = obberioHttpClient;
            this.alertService = alertService;
        }

        /// <summary>
        /// ClearCurrentExecutionProvider must run before ClearExecutionAccountSettings, because it
        /// reads the provider setting and returns early once that setting is cleared.
        /// </summary>
        public async Task Execute()
        {
            try
            {
                await eventLogger.TrackEvent("ExecutionAccountDisconnected");
                await ClearCurrentExecutionProvider();
                await ClearExecutionAccountSettings();
                await UnlinkFromAccount();
                
            }
            catch (Exception ex)
            {
                await alertService.DisplayAlert(Resources.AlertMessage_ErrorTitle, "There was an error unlinking your account. Please try again. If the issue persists, please contact support.", Resources.AlertMessage_OK);
            }

            // The container rebuild sits after the try block, so services are re-created from the
            // current settings even when the unlink failed part way through.
            containerService.Clear();
            containerService.Init();
            App.Init(containerService);
        }

        /// <summary>
        /// Credentials become empty strings, the mode goes back to Demo, the offset goes to 0, and
        /// every other execution setting is set to null.
        /// </summary>
        private async Task ClearExecutionAccountSettings()
        {
            await settingsService.SetExecutionAccountUsername(string.Empty);
            await settingsService.SetExecutionAccountPassword(string.Empty);
            settingsService.SetExecutionProvider(null);
            settingsService.SetExecutionProductType(null);
            settingsService.SetExecutionAccountMode(Domain.DomainEntities.ExecutionAccountMode.Demo);
            settingsService.SetExecutionAccountId(null);
            settingsService.SetExecutionAccountCurrencyCode(null);
            settingsService.SetExecutionUrl(null);
            settingsService.SetExecutionVendor(null);
            settingsService.SetExecutionOffset(0);
            settingsService.SetExecutionLinkType(null);
        }

        /// <summary>
        /// Errors while stopping the execution service are swallowed, so the settings and the
        /// server link are still cleared afterwards.
        /// </summary>
        private async Task ClearCurrentExecutionProvider()
        {
            if (string.IsNullOrEmpty(settingsService.GetExecutionProvider()))
            {
                return;
            }
            
            try
            {
                await containerService.Resolve<IExecutionServiceManager>()?.Stop();
            }
            catch (Exception e)
            {
                //ignored
            }
        }

        /// <summary>
        /// A 404 counts as success because there is no link left to remove. Any other non-success
        /// status throws and reaches the alert in Execute.
        /// </summary>
        private async Task UnlinkFromAccount()
        {
            using (var response = await obberioHttpClient.Create().DeleteAsync($"api/users/{settingsService.GetCurrentUserId()}/executionaccounts"))
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    return;
                }
                response.EnsureSuccessStatusCode();
            }
        }
    }
}
