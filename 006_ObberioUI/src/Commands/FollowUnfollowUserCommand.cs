/*
 * Follows or unfollows another user for the user held in settings, choosing a PUT that adds the
 * follow or a DELETE that removes it. A 403 on follow becomes NotAllowedToFollowException, so
 * callers can tell a refusal from other failures; any other error status throws from
 * EnsureSuccessStatusCode. Analytics events are recorded only after the request succeeds.
 */
using Obberio.Infrastructure;
using Obberio.Infrastructure.Analytics;
using Obberio.Infrastructure.Extensions;
using Obberio.Infrastructure.Services;

using System.Net;
using Obberio.UI.Core.Commands;

namespace Obberio.UI.Commands
{
	/// <summary>
	/// Thrown by Follow when the server answers 403 Forbidden.
	/// </summary>
	public class NotAllowedToFollowException : Exception
	{
		public NotAllowedToFollowException()
		{
		}
	}

	public class FollowUnfollowUserCommand : IFollowUnfollowUserCommand
	{
		private readonly IUserSettings userSettings;
		private readonly IObberioHttpClientFactory clientFactory;
		private readonly IEventLogger eventLogger;

		public FollowUnfollowUserCommand(IUserSettings userSettings, IObberioHttpClientFactory clientFactory, IEventLogger eventLogger)
		{
			this.userSettings = userSettings;
			this.clientFactory = clientFactory;
			this.eventLogger = eventLogger;
		}

		public Task Execute(string userId, bool follow)
		{
			// The session user is read at call time, so the request acts for whoever is in
			// settings at that moment.
			var userInSession = userSettings.GetUserId();

			if (follow)
			{
				return Follow(userInSession, userId); // Follow <userId>
			}
			return Unfollow(userInSession, userId); // Unfollow <userId>
		}

		private async Task Follow(string currentUserId, string userIdToFollow)
		{
			using var requestBody = new { UserId = userIdToFollow }.ToJsonStringContent();
			using var response = await clientFactory.Create().PutAsync($"/api/users/{currentUserId}/profile/follows", requestBody).ConfigureAwait(false);

            // Checked before EnsureSuccessStatusCode, which would otherwise turn the 403 into a
            // generic HttpRequestException.
            if (response.StatusCode == HttpStatusCode.Forbidden)
            {
                throw new NotAllowedToFollowException();
            }

            response.EnsureSuccessStatusCode();
			await eventLogger.TrackEvent("Followed", new() { { "UserIdFollowed", userIdToFollow } }).ConfigureAwait(false);
		}

		private async Task Unfollow(string currentUserId, string toUnfollowUserId)
		{
			using var response = await clientFactory.Create().DeleteAsync($"/api/users/{currentUserId}/profile/follows/{toUnfollowUserId}").ConfigureAwait(false);
			response.EnsureSuccessStatusCode();
			await eventLogger.TrackEvent("Unfollowed", new() { { "UserIdUnfollowed", toUnfollowUserId } }).ConfigureAwait(false);
		}
	}
}
