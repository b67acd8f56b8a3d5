/*
 * Asks the server to assign a demo execution account to the current user, stores the returned
 * account details in settings, and then rebuilds the service container. Execute posts with no body
 * and reads the response into the private DTO. It hands the DTO to
 * SaveDemoExecutionAccountDetails, and only after the response is disposed does it call
 * InitExecutionProvider. A failed status stops the flow before any setting is written or the
 * container is touched.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Obberio.Domain;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.IOC;
using Obberio.Domain.Rpc;

namespace Obberio.UI.Core.Commands
{
    public class AssignExecutionAccountCommand : IAssignExecutionAccountCommand
    {
        private readonly IObberioHttpClientFactory apiClientFactory;
        private readonly ISettingsService settingsService;
        private readonly IContainerService containerService;

        public AssignExecutionAccountCommand(IObberioHttpClientFactory apiClientFactory, ISettingsService settingsService,
            IContainerService containerService)
        {
            this.apiClientFactory = apiClientFactory;
            this.settingsService = settingsService;
            this.containerService = containerService;
        }
        public async Task Execute()
        {
            var currentUserId = settingsService.GetCurrentUserId();
            var url = $"api/users/{currentUserId}/executionaccounts/assign";
            
            using (var response = await apiClientFactory.Create().PostAsync(url, null))
            {
                // Throws on a non-success status, so a rejected assignment leaves the existing
                // settings and the container unchanged.
                response.EnsureSuccessStatusCode();
            
                var executionAccountDetails = JsonConvert.DeserializeObject<ExecutionAccountResponseDto>(await response.Content.ReadAsStringAsync());
                await SaveDemoExecutionAccountDetails(executionAccountDetails);
            }
            
            InitExecutionProvider();
        }

        private async Task SaveDemoExecutionAccountDetails(ExecutionAccountResponseDto executionAccountDetails)
        {
            // Parsing runs before any setter, so a product type name that matches no enum member
            // throws ArgumentException with nothing saved. The true flag makes the match ignore
            // case.
            var ct = (ProductType) Enum.Parse(typeof(ProductType), executionAccountDetails.ExecutionProductType, true);
            // The mode is always set to Demo here, whatever the response contains.
            settingsService.SetExecutionAccountMode(ExecutionAccountMode.Demo);
            settingsService.SetExecutionAccountId(executionAccountDetails.ExecutionAccountId);
            settingsService.SetExecutionProductType(ct);
            settingsService.SetExecutionProvider(executionAccountDetails.ExecutionProvider);
            settingsService.SetExecutionVendor(executionAccountDetails.ExecutionVendor);
            settingsService.SetExecutionOffset(executionAccountDetails.ExecutionOffset);
            await settingsService.SetExecutionAccountUsername(executionAccountDetails.ExecutionUsername);
            await settingsService.SetExecutionAccountPassword(executionAccountDetails.ExecutionPassword);
            settingsService.SetExecutionAccountCurrencyCode(executionAccountDetails.ExecutionCurrencyCode);
        }

        /// <summary>
        /// Runs only after the settings are saved. The container is cleared and re-initialised, in
        /// that order, before being passed to App.Init.
        /// </summary>
        private void InitExecutionProvider()
        {
            containerService.Clear();
            containerService.Init();
            App.Init(containerService);
        }

        /// <summary>
        /// Response shape read by Newtonsoft, which matches JSON names to these properties without
        /// regard to case. ExecutionProductType arrives as text and is parsed into ProductType
        /// before it is stored.
        /// </summary>
        private class ExecutionAccountResponseDto
        {
            public string ExecutionAccountId { get; set; }
            public string ExecutionProductType { get; set; }
            public string ExecutionProvider { get; set; }
            public string ExecutionUsername { get; set; }
            public string ExecutionPassword { get; set; }
            public string ExecutionCurrencyCode { get; set; }
            public string ExecutionVendor { get; set; }
            public decimal ExecutionOffset { get; set; }
        }
    }
}
