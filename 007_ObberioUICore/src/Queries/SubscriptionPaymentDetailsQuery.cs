/*
 * Fetches the current user's payment details straight from the API, with no cache. Each
 * subscription to Get's observable sends one request. A 404 maps to a null result, and any other
 * successful body is deserialized with default JSON settings.
 */
using System;
using System.Net;
using System.Reactive.Linq;
using Newtonsoft.Json;
using Obberio.Domain;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Commands;

namespace Obberio.UI.Core.Queries
{
    /// <summary>
    /// The card on file for the user's subscription (its last four digits and the billing
    /// address); null when there is none.
    /// </summary>
    public class SubscriptionPaymentDetailsQuery : ISubscriptionPaymentDetailsQuery
    {
        private readonly IObberioHttpClientFactory apiClientFactory;
        private readonly ISettingsService settingsService;

        public SubscriptionPaymentDetailsQuery(IObberioHttpClientFactory apiClientFactory, ISettingsService settingsService)
        {
            this.apiClientFactory = apiClientFactory;
            this.settingsService = settingsService;
        }

        public IObservable<PaymentDetails> Get()
        {
            return Observable.FromAsync(async () =>
            {
                // The user id is read when the request runs, not when Get is called, so a later
                // subscription uses whatever GetCurrentUserId returns by then.
                using (var response = await apiClientFactory.Create().GetAsync($"api/users/{settingsService.GetCurrentUserId()}/paymentdetails"))
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        return null;
                    }

                    response.EnsureSuccessStatusCode();
                    return JsonConvert.DeserializeObject<PaymentDetails>(await response.Content.ReadAsStringAsync());
                }
            });
        }
    }
}
