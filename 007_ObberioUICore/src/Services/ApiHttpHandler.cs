/*
 * Wraps a plain HttpClientHandler so that every outgoing API call carries the current bearer token
 * and gets one retry after a token refresh. SendAsync stamps the header through SetToken and
 * sends. On a 401 it calls Refresh, which posts the stored refresh token to connect/token through
 * the inner handler and writes the returned tokens back into the auth settings. SetToken then
 * reads the new access token for the second send.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Obberio.Infrastructure;

namespace Obberio.UI.Core.Services
{
    /// <summary>
    /// Sends each API request with the stored access token as its bearer token. A 401 answer
    /// means the access token has run out: the stored refresh token is exchanged at the token
    /// endpoint for a new pair, and the request is sent once more. Without a refresh token, or
    /// when the exchange fails, the 401 goes back to the caller.
    /// </summary>
    public class ApiHttpHandler : DelegatingHandler
    {
        private readonly IAuthSettings authSettings;
        private readonly Obberio.Domain.IApiClientConfig apiClientConfig;

        /// <summary>
        /// The inner HttpClientHandler is created here and owned by this handler, so disposing this
        /// handler disposes it too.
        /// </summary>
        public ApiHttpHandler(IAuthSettings authSettings, Obberio.Domain.IApiClientConfig apiClientConfig)
            : base(new HttpClientHandler())
        {
            this.authSettings = authSettings;
            this.apiClientConfig = apiClientConfig;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            await SetToken(request).ConfigureAwait(false);
            var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);

            // Refresh runs only for a 401, because of short-circuit evaluation; when it returns
            // false, the original 401 response is returned untouched.
            if (response.StatusCode != HttpStatusCode.Unauthorized || !await Refresh(cancellationToken).ConfigureAwait(false))
            {
                return response;
            }

            // The rejected response is released before the retry, since only the second response
            // goes back to the caller.
            response.Dispose();
            // Reads the token again so the retry carries the access token that Refresh just
            // stored.
            await SetToken(request).ConfigureAwait(false);
            return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        }

        private async Task SetToken(HttpRequestMessage request)
        {
            var token = await authSettings.GetAccessToken().ConfigureAwait(false);
            // An empty or missing token clears the header instead of sending an empty bearer
            // value.
            request.Headers.Authorization = string.IsNullOrEmpty(token) ? null : new AuthenticationHeaderValue("Bearer", token);
        }

        private async Task<bool> Refresh(CancellationToken cancellationToken)
        {
            var refreshToken = await authSettings.GetRefreshToken().ConfigureAwait(false);
            if (string.IsNullOrEmpty(refreshToken))
            {
                return false;
            }

            var form = new FormUrlEncodedContent(new Dictionary<string, string> {
                ["grant_type"] = "refresh_token",
                ["refresh_token"] = refreshToken
            });
            // The API base always ends in "/", so this resolves to {base}connect/token.
            var request = new HttpRequestMessage(HttpMethod.Post, new Uri(apiClientConfig.GetUri(), "connect/token")) { Content = form };

            // Uses base.SendAsync rather than this SendAsync, so the refresh request gets no
            // bearer header and a 401 here cannot start a nested refresh.
            using (var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false))
            {
                if (!response.IsSuccessStatusCode)
                {
                    return false;
                }

                var tokens = JObject.Parse(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                var accessToken = tokens.Value<string>("access_token");
                await authSettings.SetAccessToken(accessToken).ConfigureAwait(false);
                // If the response has no refresh_token, the old one is kept.
                await authSettings.SetRefreshToken(tokens.Value<string>("refresh_token") ?? refreshToken).ConfigureAwait(false);
                // expires_in counts seconds from now; for example, 3600 received at 10:00 UTC
                // stores an expiry of 11:00 UTC.
                authSettings.SetSessionTokenExpiry(DateTime.UtcNow.AddSeconds(tokens.Value<int>("expires_in")));
                return true;
            }
        }
    }
}
