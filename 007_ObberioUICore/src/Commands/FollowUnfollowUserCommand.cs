/*
 * Follows or unfollows another user on behalf of the current user and records an analytics event
 * for each success. Execute reads the current user id and returns the task of Follow or Unfollow
 * without awaiting it itself. Request failures therefore surface to whoever awaits the returned
 * task.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using IAnalyticsEvent = System.Collections.Generic.IDictionary<string, string>;
using Newtonsoft.Json;
using Obberio.Domain;
using Obberio.Domain.Analytics;
using Obberio.Domain.Rpc;

namespace Obberio.UI.Core.Commands
{
    public class FollowUnfollowUserCommand : IFollowUnfollowUserCommand
    {
        private readonly ISettingsService _settingsService;
        private readonly IObberioHttpClientFactory _clientFactory;
        private readonly IEventLogger _eventLogger;

        public FollowUnfollowUserCommand(
            ISettingsService settingsService,
            IObberioHttpClientFactory clientFactory,
            IEventLogger eventLogger)
        {
            _settingsService = settingsService;
            _clientFactory = clientFactory;
            _eventLogger = eventLogger;
        }

        public Task Execute(string userId, bool follow)
        {
            var currentUserId = _settingsService.GetCurrentUserId();

            return follow
                ? Follow(currentUserId, userId)
                : Unfollow(currentUserId, userId);
        }

        private async Task Follow(string currentUserId, string userIdToFollow)
        {
            var content = new StringContent(JsonConvert.SerializeObject(new { UserIdEntityToFollow = userIdToFollow }), Encoding.UTF8,
                "application/json");
            using (var response = await _clientFactory.Create()
                .PutAsync($"/api/users/{currentUserId}/profile/follows", content)
                .ConfigureAwait(false))
            {
                // A 403 is turned into NotAllowedToFollowException before the generic status
                // check, so callers can tell a refused follow apart from other failures. Any other
                // non-success status throws from EnsureSuccessStatusCode.
                if (response.StatusCode == HttpStatusCode.Forbidden) {
                    throw new NotAllowedToFollowException();
                }
			
			    response.EnsureSuccessStatusCode();
                await _eventLogger.TrackEvent("Followed", new Dictionary<string, string>{{"UserIdFollowed", userIdToFollow}});
            }
        }

        /// <summary>
        /// Unlike Follow, a 403 here is not mapped and surfaces as the generic status exception.
        /// The event is tracked only after success.
        /// </summary>
        private async Task Unfollow(string currentUserId, string toUnfollowUserId)
        {
            using (var response = await _clientFactory.Create()
                .DeleteAsync($"/api/users/{currentUserId}/profile/follows/{toUnfollowUserId}")
                .ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
                await _eventLogger.TrackEvent("Unfollowed", new Dictionary<string, string>{{"UserIdUnfollowed", toUnfollowUserId}});
            }
        }
    }
    
    /// <summary>
    /// Thrown only by Follow, when the server answers 403.
    /// </summary>
    public class NotAllowedToFollowException : Exception{}
}
