/*
 * Fetches a user's execution trading account straight from the API without any cache, so every
 * call makes a request.
 */
using Newtonsoft.Json;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Rpc;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace Obberio.UI.Core.Queries
{
    public class UserExecutionAccountQuery : IUserExecutionAccountQuery
    {
        private readonly IObberioHttpClientFactory obberioHttpClientFactory;

        public UserExecutionAccountQuery(
            IObberioHttpClientFactory obberioHttpClientFactory)
        {
            this.obberioHttpClientFactory = obberioHttpClientFactory;
        }

        public async Task<TradingAccountModel> Get(string userId)
        {
            using (var response = await obberioHttpClientFactory.Create().GetAsync($"api/users/{userId}/executionaccount").ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
                // A non-success status throws before any parsing. The body is read with default
                // Json.NET settings, not Serializer.Settings.
                return JsonConvert.DeserializeObject<TradingAccountModel>(await response.Content.ReadAsStringAsync());
            }
        }
    }
}
