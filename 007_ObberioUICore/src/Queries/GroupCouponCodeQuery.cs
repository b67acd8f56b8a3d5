/*
 * Checks a coupon code for a group on behalf of the current user by requesting the group-user
 * endpoint with the code and deserializing the subscription terms it returns.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Obberio.Domain.Rpc;
using Obberio.Domain;

namespace Obberio.UI.Core.Queries
{
    public class GroupCouponCodeQuery : IGroupCouponCodeQuery
    {
        readonly IObberioHttpClientFactory _httpClientFactory;
        readonly ISettingsService _settingsService;

        public GroupCouponCodeQuery(IObberioHttpClientFactory httpClientFactory, ISettingsService settingsService)
        {
            _httpClientFactory = httpClientFactory;
            _settingsService = settingsService;
        }
        public async Task<GroupWithCoupon> GetCouponForGroupId(string groupId, string couponCode, CancellationToken cancellationToken)
        {
            // The user id is read from settings at call time, so the request uses whichever user
            // id is stored when the method runs.
            var userId = _settingsService.GetCurrentUserId();
            using (var response = await _httpClientFactory
                .Create()
                .GetAsync($"/api/groups/{groupId}/users/{userId}?couponCode={couponCode}")
                .ConfigureAwait(false))
            {
                // Forbidden is tested before EnsureSuccessStatusCode so an invalid coupon surfaces
                // as InvalidCouponException, while other failure statuses throw
                // HttpRequestException.
                if (response.StatusCode == System.Net.HttpStatusCode.Forbidden)
                    throw new InvalidCouponException();

                response.EnsureSuccessStatusCode();

                var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                return JsonConvert.DeserializeObject<GroupWithCoupon>(content, Serializer.Settings);
            }
        }

        /// <summary>
        /// Terms read back for the group; TrialValidTillDate stays null when the response carries
        /// no value for it.
        /// </summary>
        public class GroupWithCoupon
        {
            public decimal SubscriptionCharge { get; set; }
            public DateTime? TrialValidTillDate { get; set; }
            public int StandardNumberOfTrialDays { get; set; }
            public bool HasSubscription { get; set; }
        }

        public class InvalidCouponException : Exception
        {
            public InvalidCouponException() { }
        }
    }
}
