using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Obberio.Infrastructure;
using Obberio.UI.Core.Services;
using ObberioApi;

namespace Obberio.Api.Tests
{
    /// <summary>
    /// The API stand-in, started in-process on a free loopback port for each test class, and the
    /// app's own HTTP plumbing (ObberioHttpClientFactory, ApiHttpHandler) pointed at it.
    /// </summary>
    public sealed class ApiServer : IAsyncDisposable
    {
        private readonly WebApplication app;

        public ApiServer(params string[] args)
        {
            app = Server.Build(new[] { "--urls", "http://127.0.0.1:0" }.Concat(args).ToArray());
            app.StartAsync().GetAwaiter().GetResult();
            Uri = new Uri(app.Urls.First() + "/");
        }

        public Uri Uri { get; }

        public Store Store => app.Services.GetRequiredService<Store>();

        /// <summary>
        /// Registers a user and signs them in as the app does: the SMS code (read from the
        /// server, as the user reads it from the text message) exchanged at the token endpoint.
        /// </summary>
        public async Task<User> SignUp(string firstName, string mobile)
        {
            using var http = new HttpClient { BaseAddress = Uri };
            (await http.PostAsJsonAsync("api/account/register", new { FirstName = firstName, LastName = "Test", Mobile = mobile })).EnsureSuccessStatusCode();
            (await http.PostAsJsonAsync("api/account/verificationcode", new { Username = mobile })).EnsureSuccessStatusCode();
            var id = await http.GetFromJsonAsync<string>($"api/account/id?username={Uri.EscapeDataString(mobile)}");
            var code = Store.Locked(() => Store.Codes[id]);
            var response = await http.PostAsync("connect/token", new FormUrlEncodedContent(new Dictionary<string, string> {
                ["grant_type"] = "password", ["username"] = mobile, ["password"] = code }));
            response.EnsureSuccessStatusCode();
            var tokens = JsonNode.Parse(await response.Content.ReadAsStringAsync());
            var auth = new AuthSettings();
            await auth.SetAccessToken(tokens["access_token"].ToString());
            await auth.SetRefreshToken(tokens["refresh_token"].ToString());
            var config = new Config(Uri);
            return new User(id, auth, new ObberioHttpClientFactory(new ApiHttpHandler(auth, config), config));
        }

        public async ValueTask DisposeAsync() => await app.DisposeAsync();

        public record User(string Id, AuthSettings Auth, ObberioHttpClientFactory Http);

        private sealed class Config(Uri uri) : Obberio.Domain.IApiClientConfig, Obberio.Infrastructure.IApiClientConfig
        {
            public Uri GetUri() => uri;
        }

        /// <summary>
        /// The stored auth settings, in memory.
        /// </summary>
        public sealed class AuthSettings : IAuthSettings
        {
            private string access, identity, refresh;
            private DateTime? expiry;
            public Task SetAccessToken(string token) { access = token; return Task.CompletedTask; }
            public Task<string> GetAccessToken() => Task.FromResult(access);
            public Task SetIdentityToken(string token) { identity = token; return Task.CompletedTask; }
            public Task<string> GetIdentityToken() => Task.FromResult(identity);
            public Task SetRefreshToken(string token) { refresh = token; return Task.CompletedTask; }
            public Task<string> GetRefreshToken() => Task.FromResult(refresh);
            public void SetSessionTokenExpiry(DateTime? value) => expiry = value;
            public DateTime? GetSessionTokenExpiry() => expiry;
            public void Clear() { access = identity = refresh = null; expiry = null; }
        }
    }
}
