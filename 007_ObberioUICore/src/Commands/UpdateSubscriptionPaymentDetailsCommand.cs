using System.Net;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Obberio.Domain;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Views.Account.Payment;

namespace Obberio.UI.Core.Commands
{
    /// <summary>
    /// Sends the card and billing address for the user's subscription; the server takes the payment
    /// through its billing service. A refused card comes back as 402 with the failure code, thrown as
    /// CardException.
    /// </summary>
    public class UpdateSubscriptionPaymentDetailsCommand : IUpdateSubscriptionPaymentDetailsCommand
    {
        private readonly IObberioHttpClientFactory apiClientFactory;
        private readonly ISettingsService settingsService;

        public UpdateSubscriptionPaymentDetailsCommand(IObberioHttpClientFactory apiClientFactory, ISettingsService settingsService)
        {
            this.apiClientFactory = apiClientFactory;
            this.settingsService = settingsService;
        }

        public async Task Execute(PaymentDetails details)
        {
            var url = $"api/users/{settingsService.GetCurrentUserId()}/paymentdetails";
            using (var response = await apiClientFactory.Create().PutAsync(url, details.ToJsonStringContent()))
            {
                if (response.StatusCode == HttpStatusCode.PaymentRequired)
                {
                    var failure = JsonConvert.DeserializeObject<CardFailureCode>(await response.Content.ReadAsStringAsync());
                    throw new CardException(failure?.code);
                }

                response.EnsureSuccessStatusCode();
            }
        }
    }
}
