/*
 * Tests sign-up, verification-code requests and session-token renewal against an in-process API
 * server. The first test resolves the app's real commands from a bootstrapped container and runs
 * them in order: a code request before sign-up, sign-up, a duplicate sign-up, then a code request.
 * It then checks that the API refuses the client until SignIn stores a session. The second test
 * starts the server with a one-second token lifetime so that tokens expire during the test.
 */
using System.Net;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Obberio.Domain;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Bootstrapper;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Services;
using Unity;
using Xunit;

namespace Obberio.Api.Tests
{
    public class SignInTests
    {
        [Fact]
        public async Task SignUpAndTheSmsCodeOpenTheApiToTheApp()
        {
            await using var server = new ApiServer();
            var container = new UnityContainer();
            CoreBootstrapper.Bootstrap(container);
            container.RegisterInstance<Obberio.Domain.Analytics.IEventLogger>(new NoEvents());
            var settings = (SettingsService)container.Resolve<ISettingsService>();
            var requestCode = container.Resolve<IRequestVerificationCodeCommand>();
            var details = new SignUpDetailsModel { FirstName = "Ann", LastName = "Lee", MobileNum = "+447700900001" };

            // A code request for a number that has not signed up fails with UserNotFoundException.
            // Signing up twice with the same details fails with DuplicatePhoneNumberException.
            await Assert.ThrowsAsync<RequestVerificationCodeCommand.UserNotFoundException>(() => requestCode.Execute("+447700900001"));
            await container.Resolve<ISignUpCommand>().Execute(details);
            await Assert.ThrowsAsync<DuplicatePhoneNumberException>(() => container.Resolve<ISignUpCommand>().Execute(details));
            await requestCode.Execute("+447700900001");
            var userId = await container.Resolve<IUserIdQuery>().GetByUsername("+447700900001").LastAsync();

            var api = container.Resolve<IObberioHttpClientFactory>();
            // No session has been stored yet, so the API answers 401.
            using (var response = await api.Create().GetAsync("api/users"))
            {
                Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
            }
            // SignIn stores the session in the app's settings, after which the same client factory
            // gets 200.
            await server.SignIn(settings, userId, "+447700900001");
            using (var response = await api.Create().GetAsync("api/users"))
            {
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            }
        }

        [Fact]
        public async Task AnExpiredAccessTokenIsRenewedWithTheRefreshTokenAndTheRequestSentAgain()
        {
            // Tokens last one second here, so the 1500 ms wait below is enough to expire the first
            // one.
            await using var server = new ApiServer("--TokenLifetimeSeconds=1");
            var user = await server.SignUp("Ann", "+44 7700 900001");
            var firstToken = await user.Settings.GetSessionToken();
            await Task.Delay(1500);

            // The request still returns 200 because the client renews the expired token with the
            // refresh token and resends. The stored token changes and an expiry is set.
            using (var response = await user.Http.Create().GetAsync("api/users"))
            {
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            }
            Assert.NotEqual(firstToken, await user.Settings.GetSessionToken());
            Assert.NotNull(user.Settings.GetSessionTokenExpiry());

            // Without a refresh token the 401 goes back to the caller.
            await Task.Delay(1500);
            // The second wait lets the renewed one-second token lapse too, so this request needs
            // renewal again.
            await user.Settings.SetRefreshToken(null);
            using (var response = await user.Http.Create().GetAsync("api/users"))
            {
                Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
            }
        }

        /// <summary>
        /// An analytics logger whose methods complete at once and record nothing.
        /// </summary>
        private class NoEvents : Obberio.Domain.Analytics.IEventLogger
        {
            public Task TrackEvent(string eventName) => Task.CompletedTask;

            public Task TrackEvent(string eventName, System.Collections.Generic.Dictionary<string, string> properties) => Task.CompletedTask;
        }
    }
}
