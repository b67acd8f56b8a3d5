using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Reactive.Linq;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Obberio.Domain;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Queries;

namespace Obberio.UI.Core.Commands
{
    /// <summary>
    /// Exchanges the username and the SMS verification code for the user's tokens at the token
    /// endpoint, keeps them and the user id, then links the user's execution account, if the
    /// server holds one, so the app comes back on the account the user had.
    /// </summary>
    public class LoginCommand : ILoginCommand
    {
        private readonly IObberioHttpClientFactory apiClientFactory;
        private readonly ISettingsService settingsService;
        private readonly Obberio.Infrastructure.IAuthSettings authSettings;
        private readonly IUserExecutionAccountQuery userExecutionAccountQuery;
        private readonly ILinkExecutionAccountCommand linkExecutionAccountCommand;
        private readonly Obberio.Infrastructure.IUserSettings userSettings;
        private readonly IProfileQuery profileQuery;

        public LoginCommand(IObberioHttpClientFactory apiClientFactory, ISettingsService settingsService,
            Obberio.Infrastructure.IAuthSettings authSettings, IUserExecutionAccountQuery userExecutionAccountQuery, ILinkExecutionAccountCommand linkExecutionAccountCommand,
            Obberio.Infrastructure.IUserSettings userSettings, IProfileQuery profileQuery)
        {
            this.profileQuery = profileQuery;
            this.apiClientFactory = apiClientFactory;
            this.settingsService = settingsService;
            this.authSettings = authSettings;
            this.userExecutionAccountQuery = userExecutionAccountQuery;
            this.linkExecutionAccountCommand = linkExecutionAccountCommand;
            this.userSettings = userSettings;
        }

        /// <summary>
        /// Throws InvalidCodeException when the server refuses the code, or HttpRequestException
        /// for any other failure.
        /// </summary>
        public async Task Execute(string username, string verificationCode)
        {
            var form = new FormUrlEncodedContent(new Dictionary<string, string> {
                ["grant_type"] = "password",
                ["username"] = username,
                ["password"] = verificationCode
            });

            JObject tokens;
            using (var response = await apiClientFactory.Create().PostAsync("connect/token", form))
            {
                if (response.StatusCode == HttpStatusCode.BadRequest)
                {
                    throw new InvalidCodeException();
                }

                response.EnsureSuccessStatusCode();
                tokens = JObject.Parse(await response.Content.ReadAsStringAsync());
            }

            var accessToken = tokens.Value<string>("access_token");
            await authSettings.SetAccessToken(accessToken);
            await authSettings.SetRefreshToken(tokens.Value<string>("refresh_token"));
            await authSettings.SetIdentityToken(tokens.Value<string>("id_token"));
            authSettings.SetSessionTokenExpiry(DateTime.UtcNow.AddSeconds(tokens.Value<int>("expires_in")));

            var claims = ReadClaims(accessToken);
            var userId = claims.Value<string>("sub");
            // The profile id names the user's profile in the copy-trade API (risk profile, push token).
            if (int.TryParse(claims.Value<string>("https://copy-trade.io/profile"), out var profileId))
            {
                userSettings.SetProfileId(profileId);
            }

            settingsService.SetCurrentUserId(userId);
            settingsService.SetCurrentUserName(username);

            // The user's own names, which the app shows for the user (a new group's owner, published trades).
            var profile = await profileQuery.Get(userId).LastOrDefaultAsync();
            settingsService.SetFirstName(profile?.FirstName);
            settingsService.SetLastName(profile?.LastName);

            TradingAccountModel account;
            try
            {
                account = await userExecutionAccountQuery.Get(userId);
            }
            catch (HttpRequestException e) when (e.StatusCode == HttpStatusCode.NotFound)
            {
                // A new user has no execution account yet: sign-up links or assigns one next.
                return;
            }

            if (account != null)
            {
                await linkExecutionAccountCommand.Execute(account);
            }
        }

        /// <summary>
        /// The claims are the JWT's middle part, base64url-encoded JSON.
        /// </summary>
        private static JObject ReadClaims(string jwt)
        {
            var payload = jwt.Split('.')[1].Replace('-', '+').Replace('_', '/');
            payload = payload.PadRight(payload.Length + (4 - payload.Length % 4) % 4, '=');
            return JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(payload)));
        }
    }
}
