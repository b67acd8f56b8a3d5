/*
 * Starts the API server on a free local port, points the app settings at it and builds the push
 * token handler over fresh settings kept in a temporary file. A token message is sent while no
 * user is stored, then a user is registered and signed in over HTTP. After the session is stored,
 * the handler is started a second time. The server's store is read under its lock to check that
 * there is no registration before the restart and one holding the token and platform after it.
 */
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Akavache;
using Microsoft.Extensions.DependencyInjection;
using Obberio.UI.Core.Services;
using Obberio.UI.Messages;
using PushNotificationTokenChangedMessageHandler = Obberio.UI.Services.PushNotificationTokenChangedMessageHandler;
using ObberioApi;
using Xunit;

namespace Obberio.UI.Tests;

public class PushTokenTests
{
    /// <summary>
    /// The phone's push token, sent while nobody is signed in, is held back; once the user signs in and the
    /// handler starts again, the token is registered with the user's profile on the server.
    /// </summary>
    [Fact]
    public async Task APushTokenFromBeforeSignInReachesTheProfileAfterIt()
    {
        // Installs the UIKit device the handler runs on; the registration below is expected to
        // name iOS as its platform.
        UIKit.UIDevice.Install();
        // Port 0 lets the OS choose a free port; the bound address is read back from the server's
        // URLs once it has started.
        await using var server = Server.Build(new[] { "--urls", "http://127.0.0.1:0" });
        await server.StartAsync();
        var uri = new Uri(server.Urls.First() + "/");
        AppConfig.Settings.ApiUrl = uri.ToString();
        var store = server.Services.GetRequiredService<Store>();

        // A new file on each run, so no user or token from an earlier run is stored.
        var settings = new SettingsService(new FileBlobCache(Path.Combine(Path.GetTempPath(), $"obberio-ui-tests-{Guid.NewGuid():N}.json")));
        var config = new ApiClientConfig();
        var messages = new MessageService();
        var handler = new PushNotificationTokenChangedMessageHandler(
            new CopyTradeHttpClientFactory(new ApiHttpHandler(settings, config), config), messages, settings, settings);
        // First start, with nobody signed in: the token sent next must be held back, not
        // registered.
        handler.Init();
        messages.Send(new PushNotificationTokenChangedMessage("0A1B2C"));

        using var http = new HttpClient { BaseAddress = uri };
        const string mobile = "+447700900123";
        (await http.PostAsJsonAsync("api/account/register", new { FirstName = "Pat", LastName = "Test", Mobile = mobile })).EnsureSuccessStatusCode();
        (await http.PostAsJsonAsync("api/account/verificationcode", new { Username = mobile })).EnsureSuccessStatusCode();
        // The server maps the mobile to the user id, which is the key of the stored codes.
        var userId = await http.GetFromJsonAsync<string>($"api/account/id?username={Uri.EscapeDataString(mobile)}");
        var response = await http.PostAsync("connect/token", new FormUrlEncodedContent(new Dictionary<string, string>
        {
            ["grant_type"] = "password", ["username"] = mobile, ["password"] = store.Locked(() => store.Codes[userId]),
        }));
        response.EnsureSuccessStatusCode();
        var accessToken = JsonNode.Parse(await response.Content.ReadAsStringAsync())["access_token"].ToString();
        // The profile id is the value of the profile claim inside the access token.
        var profileId = new JwtSecurityTokenHandler().ReadJwtToken(accessToken).Claims.First(c => c.Type == "https://copy-trade.io/profile").Value;
        // Before the handler restarts, nothing is registered for the profile.
        Assert.False(store.Locked(() => store.PushRegistrations.ContainsKey(profileId)));

        settings.SetCurrentUserId(userId);
        settings.SetProfileId(int.Parse(profileId));
        await settings.SetSessionToken(accessToken);
        // Starting the handler again, now with a user and session stored, is what sends the held
        // token.
        handler.Init();

        // Polls up to 50 times at 100 ms, about five seconds, since the registration is sent
        // asynchronously.
        for (var i = 0; i < 50 && !store.Locked(() => store.PushRegistrations.ContainsKey(profileId)); i++)
            await Task.Delay(100);
        var registration = store.Locked(() => store.PushRegistrations.GetValueOrDefault(profileId));
        Assert.NotNull(registration);
        Assert.Equal("0A1B2C", registration["Token"]?.ToString());
        Assert.Equal("iOS", registration["Platform"]?.ToString());
    }
}
