/*
 * Keeps the device's push token registered on the signed-in user's profile.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Extensions;
using Obberio.Infrastructure.Services;
using Obberio.UI.Messages;
using Xamarin.Forms;

namespace Obberio.UI.Core
{
    /// <summary>
    /// Registers the device's push token (sent by the platform as a PushNotificationTokenChangedMessage)
    /// with the user's profile; a token that comes before sign-in is kept and sent by the next Init.
    /// </summary>
    public class PushNotificationTokenChangedMessageHandler : IPushNotificationTokenChangedMessageHandler
    {
        private readonly ICopyTradeHttpClientFactory httpClientFactory;
        private readonly IMessageService messageService;
        private readonly IAuthSettings authSettings;
        private readonly IUserSettings userSettings;
        private string pendingToken;

        public PushNotificationTokenChangedMessageHandler(ICopyTradeHttpClientFactory httpClientFactory,
            IMessageService messageService, IAuthSettings authSettings, IUserSettings userSettings)
        {
            this.httpClientFactory = httpClientFactory;
            this.messageService = messageService;
            this.authSettings = authSettings;
            this.userSettings = userSettings;
        }

        /// <summary>
        /// Init subscribes to token messages and then sends any kept token again, so a token that
        /// arrived before sign-in goes through the same handler.
        /// </summary>
        public void Init()
        {
            // Unsubscribing first means repeated Init calls leave only one subscription.
            messageService.Unsubscribe<PushNotificationTokenChangedMessage>(this);
            messageService.Subscribe<PushNotificationTokenChangedMessage>(this, async m => await OnPushNotificationTokenChanged(m.Token));

            if (!string.IsNullOrWhiteSpace(pendingToken))
            {
                messageService.Send(new PushNotificationTokenChangedMessage(pendingToken));
            }
        }

        private async Task OnPushNotificationTokenChanged(string token)
        {
            // With no access token, or a missing or zero profile id, the token is kept for the
            // next Init. A token that is only whitespace is kept too, but Init does not send it
            // again.
            if (string.IsNullOrEmpty(await authSettings.GetAccessToken()) || userSettings.GetProfileId().GetValueOrDefault() == 0)
            {
                pendingToken = token;
                return;
            }

            // Once signed in, an empty or whitespace token is dropped and nothing is sent.
            if (string.IsNullOrWhiteSpace(token))
            {
                return;
            }

            try
            {
                // A profile id of 42 gives "api/profiles/42/push".
                var url = $"api/profiles/{userSettings.GetProfileId()}/push";
                using var body = new { platform = Device.RuntimePlatform, token }.ToJsonStringContent();
                // The PATCH updates an existing registration, and its status decides the next
                // step.
                using var response = await httpClientFactory.Create().PatchAsync(url, body);

                // No registration yet: create one.
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    // The POST sends the same platform-and-token body.
                    using var created = await httpClientFactory.Create().PostAsync(url, new { platform = Device.RuntimePlatform, token }.ToJsonStringContent());
                    created.EnsureSuccessStatusCode();
                }
                else
                {
                    response.EnsureSuccessStatusCode();
                }

                // The pending token is cleared only after a successful PATCH or POST.
                pendingToken = null;
            }
            catch (Exception)
            {
                // A failed send leaves a pending token in place for the next Init.
            }
        }
    }
}
