/*
 * Sends the device's push token to the profile's push endpoint whenever a token-changed message
 * arrives. Init must be called to subscribe. A token that arrives before an access token and a
 * non-zero profile id exist is kept in pendingToken, and a later Init resends it as a new message,
 * so it takes the same path. The handler first PATCHes the registration and, on 404, POSTs a new
 * one. pendingToken is cleared only after one of these requests succeeds.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using Microsoft.Maui.Devices;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Extensions;
using Obberio.Infrastructure.Services;
using Obberio.UI.Messages;

namespace Obberio.UI.Services;

public class PushNotificationTokenChangedMessageHandler : IPushNotificationTokenChangedMessageHandler
{
    private readonly ICopyTradeHttpClientFactory httpClientFactory;
    private readonly IMessageService messageService;
    private readonly IAuthSettings authSettings;
    private readonly IUserSettings userSettings;
    /// <summary>
    /// Token waiting to be sent once the user is signed in; it survives failed sends.
    /// </summary>
    private string pendingToken;

    public PushNotificationTokenChangedMessageHandler(
        ICopyTradeHttpClientFactory httpClientFactory,
        IMessageService messageService,
        IAuthSettings authSettings,
        IUserSettings userSettings)
    {
        this.httpClientFactory = httpClientFactory;
        this.messageService = messageService;
        this.authSettings = authSettings;
        this.userSettings = userSettings;
    }

    public void Init()
    {
        // Removing this instance's earlier subscription first lets Init be called more than once.
        messageService.Unsubscribe<PushNotificationTokenChangedMessage>(this);
        messageService.Subscribe<PushNotificationTokenChangedMessage>(
            this,
            async m => await OnPushNotificationTokenChanged(m.Token).ConfigureAwait(false));

        if (string.IsNullOrWhiteSpace(pendingToken))
        {
            return;
        }

        messageService.Send(new PushNotificationTokenChangedMessage(pendingToken));
    }

    private async Task OnPushNotificationTokenChanged(string token)
    {
        var accessToken = await authSettings.GetAccessToken().ConfigureAwait(false);
        var profileId = userSettings.GetProfileId();
        // A missing profile id and a profile id of 0 are treated alike.
        if (string.IsNullOrEmpty(accessToken) || profileId.GetValueOrDefault() == 0)
        {
            // If the access token has not been set, we can't send this up yet.
            // so make a mental note of the token for now, and send it
            // later, after authSettings.SetAccessToken(token) has been run
            pendingToken = token; // made a mental note.
            return;
        }

        // This check comes after the auth check, so a blank token can still be stored as pending;
        // Init then skips it.
        if (string.IsNullOrWhiteSpace(token))
        {
            return;
        }

        try
        {
            var platform = DeviceInfo.Platform;
            using var body = new { platform = platform.ToString(), token }.ToJsonStringContent();
            using var response = await httpClientFactory
                .Create()
                .PatchAsync($"api/profiles/{userSettings.GetProfileId()}/push", body)
                .ConfigureAwait(false);

            // A 404 means no registration exists yet, so a new body with the same fields is built
            // and POSTed to the same path.
            if (response.StatusCode == HttpStatusCode.NotFound)
            {
                using var requestContent =
                    new { platform = DeviceInfo.Platform.ToString(), token }.ToJsonStringContent();

                await CreateNotificationRegistration(requestContent).ConfigureAwait(false);
                pendingToken = null;
                return;
            }

            // Any other non-success status throws here and is swallowed by the empty catch,
            // leaving pendingToken set so a later Init retries it.
            response.EnsureSuccessStatusCode();
            pendingToken = null; // mental note cleared
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Targets the same path as the PATCH; a failure throws back into the caller's catch, so
    /// pendingToken is not cleared.
    /// </summary>
    private async Task CreateNotificationRegistration(System.Net.Http.HttpContent requestContent)
    {
        var request = httpClientFactory.Create();
        using var response = await request.PostAsync($"api/profiles/{userSettings.GetProfileId()}/push", requestContent).ConfigureAwait(false);
        response.EnsureSuccessStatusCode();
    }

}
