using System.Net;
using System.Threading.Tasks;
using Xunit;

namespace Obberio.Api.Tests
{
    public class SignInTests
    {
        [Fact]
        public async Task AnExpiredAccessTokenIsRenewedWithTheRefreshTokenAndTheRequestSentAgain()
        {
            await using var server = new ApiServer("--TokenLifetimeSeconds=1");
            var user = await server.SignUp("Ann", "+44 7700 900001");
            var firstToken = await user.Auth.GetAccessToken();
            await Task.Delay(1500);

            using (var response = await user.Http.Create().GetAsync("api/users"))
            {
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            }
            Assert.NotEqual(firstToken, await user.Auth.GetAccessToken());
            Assert.NotNull(user.Auth.GetSessionTokenExpiry());

            // Without a refresh token the 401 goes back to the caller.
            await Task.Delay(1500);
            await user.Auth.SetRefreshToken(null);
            using (var response = await user.Http.Create().GetAsync("api/users"))
            {
                Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
            }
        }
    }
}
