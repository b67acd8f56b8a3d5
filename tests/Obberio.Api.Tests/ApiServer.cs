using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Akavache;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Obberio.UI.Core.Services;
using ObberioApi;


namespace Obberio.Api.Tests
{
    /// <summary>
    /// The API stand-in, started in-process on a free loopback port, and signed-in users each
    /// with the app's own settings store and HTTP plumbing pointed at it.
    /// </summary>
    public sealed class ApiServer : IAsyncDisposable
    {
        private readonly WebApplication app;

        public ApiServer(params string[] args)
        {
            app = Server.Build(new[] { "--urls", "http://127.0.0.1:0" }.Concat(args).ToArray());
            app.StartAsync().GetAwaiter().GetResult();
            Uri = new Uri(app.Urls.First() + "/");
            Obberio.UI.AppConfig.Settings.ApiUrl = Uri.ToString();
            // The app's cache in a file of this run's own: test processes run side by side, and one
            // file shared between them fails their writes.
            BlobCache.Secure = new FileBlobCache(Path.Combine(Path.GetTempPath(), $"obberio-api-tests-{Guid.NewGuid():N}", "secret.blob"));
        }

        public Uri Uri { get; }

        public Store Store => app.Services.GetRequiredService<Store>();

        /// <summary>
        /// The SMS code last sent to the user, as the user reads it from the text message.
        /// </summary>
        public string SmsCode(string userId)
        {
            return Store.Locked(() => Store.Codes[userId]);
        }

        /// <summary>
        /// Exchanges the SMS code at the token endpoint and stores the session as the login does.
        /// </summary>
        public async Task SignIn(SettingsService settings, string userId, string mobile)
        {
            using var http = new HttpClient { BaseAddress = Uri };
            var response = await http.PostAsync("connect/token", new FormUrlEncodedContent(new Dictionary<string, string> {
                ["grant_type"] = "password", ["username"] = mobile, ["password"] = SmsCode(userId) }));
            response.EnsureSuccessStatusCode();
            var tokens = JsonNode.Parse(await response.Content.ReadAsStringAsync());
            settings.SetCurrentUserId(userId);
            await settings.SetSessionToken(tokens["access_token"].ToString());
            await settings.SetRefreshToken(tokens["refresh_token"].ToString());
        }

        /// <summary>
        /// A new user, registered and signed in.
        /// </summary>
        public async Task<User> SignUp(string firstName, string mobile)
        {
            using var http = new HttpClient { BaseAddress = Uri };
            (await http.PostAsJsonAsync("api/account/register", new { FirstName = firstName, LastName = "Test", Mobile = mobile })).EnsureSuccessStatusCode();
            (await http.PostAsJsonAsync("api/account/verificationcode", new { Username = mobile })).EnsureSuccessStatusCode();
            var id = await http.GetFromJsonAsync<string>($"api/account/id?username={Uri.EscapeDataString(mobile)}");
            var cache = new FileBlobCache(Path.Combine(Path.GetTempPath(), $"obberio-api-tests-{Guid.NewGuid():N}.json"));
            var settings = new SettingsService(cache);
            await SignIn(settings, id, mobile);
            var config = new ApiClientConfig();
            return new User(id, settings, cache, new ObberioHttpClientFactory(new ApiHttpHandler(settings, config), config));
        }

        public async ValueTask DisposeAsync() => await app.DisposeAsync();

        public record User(string Id, SettingsService Settings, IObjectBlobCache Cache, ObberioHttpClientFactory Http);
    }
}
