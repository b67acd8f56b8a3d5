/*
 * Registers two users on an in-process API server, then checks that the one broker listed offers
 * MT4 and MT5 execution servers on the loopback address. Assigning the first user an account gives
 * a demo MT4 account on the first execution server. The second user's request to read that account
 * fails.
 */
using System.Linq;
using System.Net.Http;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Obberio.UI.Core.Queries;
using Xunit;

namespace Obberio.Api.Tests
{
    public class AccountTests
    {
        [Fact]
        public async Task BrokersNameTheirExecutionServersAndAssignGivesTheUserADemoAccountThere()
        {
            await using var server = new ApiServer();
            var ann = await server.SignUp("Ann", "+447700900001");
            var bob = await server.SignUp("Bob", "+447700900002");

            // LastAsync waits for the query's last emission. Single then requires that exactly one
            // broker is listed.
            var brokers = (await new BrokerQuery(ann.Http, ann.Cache).GetAll().LastAsync()).ToList();
            var broker = await new BrokerQuery(ann.Http, ann.Cache).Get(brokers.Single().BrokerCode);
            Assert.Equal(new[] { "MT4", "MT5" }, broker.ExecutionProviders.Select(p => p.ExecutionProviderVendor));
            Assert.All(broker.ExecutionProviders, p => Assert.Contains("127.0.0.1:", p.ExecutionProviderUrl));

            (await ann.Http.Create().PostAsync($"api/users/{ann.Id}/executionaccounts/assign", null)).EnsureSuccessStatusCode();
            var account = await new UserExecutionAccountQuery(ann.Http).Get(ann.Id);
            Assert.Equal("MT4", account.Vendor);
            Assert.Equal(broker.ExecutionProviders.First().ExecutionProviderUrl, account.ExecutionUrl);
            Assert.True(account.IsDemo);

            // Another user's account is not theirs to read.
            await Assert.ThrowsAsync<HttpRequestException>(() => new UserExecutionAccountQuery(bob.Http).Get(ann.Id));
        }
    }
}
