/*
 * Against the copy-trade endpoints, the first user creates a strategy on a trading connection. The
 * second user's first attempt to create a copier is rejected as a bad request that mentions
 * SuitabilityRequired. After the second user submits a risk profile, the same copier request
 * succeeds. Linking the copier to the strategy with copy settings then makes the strategy report
 * one copier.
 */
extern alias maui;
using System.Net;
using System.Net.Http.Json;
using System.Reactive.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Obberio.UI.Core.Services;
using maui::Obberio.UI.Queries;
using Xunit;

namespace Obberio.Api.Tests
{
    public class CopyTradingTests
    {
        [Fact]
        public async Task ACopierNeedsSuitabilityAndCountsAsTheStrategysCopier()
        {
            await using var server = new ApiServer();
            var ann = await server.SignUp("Ann", "+447700900001");
            var bob = await server.SignUp("Bob", "+447700900002");
            // Each factory is built from its user's own settings, so each user's requests go out
            // under their own sign-in session.
            var annApi = new CopyTradeHttpClientFactory(new ApiHttpHandler(ann.Settings, new ApiClientConfig()), new ApiClientConfig());
            var bobApi = new CopyTradeHttpClientFactory(new ApiHttpHandler(bob.Settings, new ApiClientConfig()), new ApiClientConfig());
            var annProfile = await ProfileId(ann);
            var bobProfile = await ProfileId(bob);

            var created = await annApi.Create().PostAsJsonAsync($"/api/profiles/{annProfile}/strategies", new {
                Name = "Trend", IsEnabled = true, Connection = new { ServerCode = "OBBERIO-MT4", Username = "50001", Password = "demo123" } });
            created.EnsureSuccessStatusCode();
            // The strategy's id is read from the resource at the URL in the creation response's
            // Location header.
            var strategyId = (await annApi.Create().GetFromJsonAsync<JsonObject>(created.Headers.Location))["Id"].GetValue<int>();
            var copier = new { Name = "Bob copies", IsEnabled = true, Connection = new { ServerCode = "OBBERIO-MT4", Username = "50002", Password = "demo456" } };

            // No risk profile has been submitted yet, so this request is expected to fail with
            // 400.
            var unsuitable = await bobApi.Create().PostAsJsonAsync($"/api/profiles/{bobProfile}/copiers", copier);
            Assert.Equal(HttpStatusCode.BadRequest, unsuitable.StatusCode);
            Assert.Contains("SuitabilityRequired", await unsuitable.Content.ReadAsStringAsync());

            (await bobApi.Create().PostAsJsonAsync($"/api/profiles/{bobProfile}/forms/riskprofile", new { RiskProfile = 2 })).EnsureSuccessStatusCode();
            // This is the same copier body as before, now accepted once the risk profile is on
            // record.
            var copierCreated = await bobApi.Create().PostAsJsonAsync($"/api/profiles/{bobProfile}/copiers", copier);
            copierCreated.EnsureSuccessStatusCode();
            var copierId = (await bobApi.Create().GetFromJsonAsync<JsonObject>(copierCreated.Headers.Location))["Id"].GetValue<int>();
            (await bobApi.Create().PostAsJsonAsync($"api/copiers/{copierId}/strategies/{strategyId}/copy-settings", new { Multiplier = 1 })).EnsureSuccessStatusCode();

            var strategy = await new StrategyQuery(ann.Cache, annApi).Get(strategyId).LastAsync();
            Assert.Equal("Trend", strategy.Name);
            // The count is 1 because the copy settings posted above tied this one copier to the
            // strategy.
            Assert.Equal(1, strategy.CopiersCount);
        }

        /// <summary>
        /// ProfileId is read through ToString before int.Parse, so a JSON number and a numeric
        /// string both parse.
        /// </summary>
        private static async Task<int> ProfileId(ApiServer.User user) =>
            int.Parse((await user.Http.Create().GetFromJsonAsync<JsonObject>($"api/users/{user.Id}/profile"))["ProfileId"].ToString());
    }
}
