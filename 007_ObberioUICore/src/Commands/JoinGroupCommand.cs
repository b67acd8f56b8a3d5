/*
 * Joins the logged-in user to a group, optionally with a coupon code, then awaits the group query
 * for that group until it completes. The coupon is always sent in the body, even when it is null.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Reactive.Linq;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.DomainEntities.GroupChat;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Queries;
using static System.Reactive.Threading.Tasks.TaskObservableExtensions;

namespace Obberio.UI.Core.Commands
{
    public class JoinGroupCommand : IJoinGroupCommand
    {
        private readonly IObberioHttpClientFactory clientFactory;
        private readonly ILoggedInUserQuery loggedInUserQuery;
        private readonly IGroupQuery groupQuery;

        public JoinGroupCommand(IObberioHttpClientFactory clientFactory, ILoggedInUserQuery loggedInUserQuery, IGroupQuery groupQuery)
        {
            this.clientFactory = clientFactory;
            this.loggedInUserQuery = loggedInUserQuery;
            this.groupQuery = groupQuery;
        }

        public async Task Execute(string groupId, string groupName, string couponCode)
        {
            var currentUser = loggedInUserQuery.Get();
            var content = new StringContent(JsonConvert.SerializeObject(new{ CouponCode = couponCode}),
                Encoding.UTF8, "application/json");
            var httpClient = clientFactory.Create();
            
            using (var response = await httpClient.PostAsync(
                $"/api/groups/{groupId}/members/{currentUser.UserId}", content).ConfigureAwait(false)){
                // A 403 is read as an invalid coupon only when a coupon was supplied. With no
                // coupon, a 403 falls through to EnsureSuccessStatusCode and throws its generic
                // exception.
                if (!string.IsNullOrEmpty(couponCode) && response.StatusCode == HttpStatusCode.Forbidden)
                {
                    throw new InvalidCouponCodeException();
                }
			
                response.EnsureSuccessStatusCode();
            }

            await groupQuery.GetByGroupId(groupId).ToTask();
        }
    }
    
    /// <summary>
    /// Signals a 403 answer to a join request that carried a non-empty coupon code.
    /// </summary>
    public class InvalidCouponCodeException : Exception{}
}
