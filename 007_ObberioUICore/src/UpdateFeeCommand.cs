/*
 * Sends a PATCH with the fee type and fee as JSON to the current user's profile, and throws when
 * the response status is not a success.
 */
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Obberio.Domain;
using Obberio.Domain.Enums;
using Obberio.Domain.Rpc;

namespace Obberio.UI.Core
{
    /// <summary>
    /// Saves the fee the signed-in signal provider charges copiers, on their profile.
    /// </summary>
    public class UpdateFeeCommand : IUpdateFeeCommand
    {
        private readonly IObberioHttpClientFactory httpClientFactory;
        private readonly ISettingsService settingsService;

        public UpdateFeeCommand(IObberioHttpClientFactory httpClientFactory, ISettingsService settingsService)
        {
            this.httpClientFactory = httpClientFactory;
            this.settingsService = settingsService;
        }

        public async Task Execute(FeeType? feeType, decimal? performanceFee)
        {
            // Either value may be null; Newtonsoft writes null members by default, so the body
            // then carries them as null.
            var content = new StringContent(JsonConvert.SerializeObject(new { FeeType = feeType, Fee = performanceFee }), Encoding.UTF8, "application/json");
            using var request = new HttpRequestMessage(new HttpMethod("PATCH"), $"api/users/{settingsService.GetCurrentUserId()}/profile") { Content = content };
            // The path is relative, so it resolves against the client the factory creates;
            // disposing the request also disposes its content.
            using var response = await httpClientFactory.Create().SendAsync(request).ConfigureAwait(false);
            // Throws HttpRequestException for any non-2xx status; nothing is returned on success.
            response.EnsureSuccessStatusCode();
        }
    }
}
